using System.Drawing;
using System.Windows.Forms;

namespace EWydanie
{
    /// <summary>
    /// Tytuł półki: grupa i nazwa produktu na tle tytułu
    /// </summary>
    public class TytulPolka : Label
    {
        public TytulPolka(string grupa, string nazwa)
        {
            this.BackColor = Color.Transparent;
            this.BackgroundImage = Properties.Resources.tloTytulPolka;
            this.Font = new Font("Arial", 12f, FontStyle.Bold);
            this.Text = (grupa + " " + nazwa).Trim();
        }
    }
}
