/*
 * Borderless black window that fills the screen with one image.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EWydanie
{
    /// <summary>
    /// Strona na całym ekranie; kliknięcie lub Esc zamyka okno.
    /// </summary>
    public class OknoPelnyEkran : Form
    {
        public OknoPelnyEkran(Image obraz)
        {
            PictureBox obrazek = new PictureBox();
            obrazek.Dock = DockStyle.Fill;
            // Zoom keeps the aspect ratio, so black bars fill the leftover space.
            obrazek.SizeMode = PictureBoxSizeMode.Zoom;
            obrazek.Image = obraz;
            obrazek.Click += (s, e) => Close();
            Controls.Add(obrazek);
            BackColor = Color.Black;
            FormBorderStyle = FormBorderStyle.None;
            WindowState = FormWindowState.Maximized;
            // The form receives key presses before its child control, so Esc closes the window
            // whatever has focus.
            KeyPreview = true;
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) Close(); };
        }
    }
}
