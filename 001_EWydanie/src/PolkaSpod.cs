/*
 * A board control drawn from a resource image without scaling.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EWydanie
{
    /// <summary>
    /// Spód regału - deska pod ostatnią półką
    /// </summary>
    public class PolkaSpod : UserControl
    {
        public PolkaSpod()
        {
            this.DoubleBuffered = true;
            this.BackgroundImage = Properties.Resources.polka_spod;
            this.BackgroundImageLayout = ImageLayout.None;
            // Width is always 1000; height follows the image, so a taller image gives a taller
            // board.
            this.Size = new Size(1000, this.BackgroundImage.Height);
        }
    }
}
