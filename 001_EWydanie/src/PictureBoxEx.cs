using System.Windows.Forms;

namespace EWydanie
{
    /// <summary>
    /// Kontrolka rozszerzająca standardową kontrolkę PictureBox.
    /// </summary>
    public class PictureBoxEx : PictureBox
    {
        /// <summary>
        /// Konstruktor domyślny obiektu typu PictureBoxEx.
        /// </summary>
        public PictureBoxEx()
        {
        }
    }
}
