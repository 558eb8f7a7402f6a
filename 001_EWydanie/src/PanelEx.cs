/*
 * A double-buffered panel that keeps its scroll position when a child control gains focus.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EWydanie
{
    public class PanelEx : Panel
    {
        public PanelEx()
        {
            DoubleBuffered = true;
        }

        protected override Point ScrollToControl(Control activeControl)
        {
            // Returning the current offset makes the scroll target equal the present position, so
            // nothing moves.
            return DisplayRectangle.Location;
        }
    }
}
