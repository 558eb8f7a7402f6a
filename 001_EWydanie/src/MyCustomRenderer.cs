using System.Windows.Forms;

namespace EWydanie
{
    /// <summary>
    /// Wygląd paska menu górnego.
    /// </summary>
    public class MyCustomRenderer : ToolStripProfessionalRenderer
    {
    }
}
