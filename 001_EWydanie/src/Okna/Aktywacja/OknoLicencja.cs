/*
 * Shows the licence document from the program directory as read-only text in a fixed-size dialog
 * with one close button, which Enter also triggers; the text is read when the form loads, not when
 * it is constructed.
 */
using System;
using System.IO;
using System.Windows.Forms;
using EWydanieUstawienia;

namespace EWydanie.Okna.Aktywacja
{
    /// <summary>
    /// Okno z treścią licencji: dokument licencji dostarczany z programem
    /// (ten sam plik, który zapisuje przycisk "Zapisz licencję" okna aktywacji).
    /// </summary>
    public class OknoLicencja : Form
    {
        private TextBox textBoxTresc;
        private Button buttonZamknij;

        /// <param name="otworz">Okno otwarte przyciskiem "Otwórz licencję"; oba tryby pokazują ten sam dokument</param>
        public OknoLicencja(bool otworz)
        {
            InitializeComponent();
            this.Icon = EWydanie.Properties.Resources.AppIcon;
        }

        /// <summary>
        /// Ścieżka dokumentu licencji w katalogu programu
        /// </summary>
        internal static string SciezkaLicencji
        {
            get
            {
                // The dot is added here, so the extension setting holds none; the result is <base
                // directory>\<LicencjaKatalog>\<NazwaPlikuLicencji>.<PlikPdfRozszerzenie>.
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.Combine(Ustawienia.LicencjaKatalog,
                    Ustawienia.NazwaPlikuLicencji + "." + Ustawienia.PlikPdfRozszerzenie));
            }
        }

        private void OknoLicencja_Load(object sender, EventArgs e)
        {
            // A missing file is skipped, leaving the box empty instead of throwing.
            if (File.Exists(SciezkaLicencji))
                this.textBoxTresc.Text = File.ReadAllText(SciezkaLicencji);
        }

        private void buttonZamknij_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.textBoxTresc = new System.Windows.Forms.TextBox();
            this.buttonZamknij = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBoxTresc
            // 
            this.textBoxTresc.Location = new System.Drawing.Point(12, 12);
            this.textBoxTresc.Multiline = true;
            this.textBoxTresc.Name = "textBoxTresc";
            this.textBoxTresc.ReadOnly = true;
            this.textBoxTresc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxTresc.Size = new System.Drawing.Size(560, 400);
            this.textBoxTresc.TabIndex = 0;
            // 
            // buttonZamknij
            // 
            this.buttonZamknij.Location = new System.Drawing.Point(497, 422);
            this.buttonZamknij.Name = "buttonZamknij";
            this.buttonZamknij.Size = new System.Drawing.Size(75, 23);
            this.buttonZamknij.TabIndex = 1;
            this.buttonZamknij.Text = "Zamknij";
            this.buttonZamknij.Click += new System.EventHandler(this.buttonZamknij_Click);
            // 
            // OknoLicencja
            // 
            this.AcceptButton = this.buttonZamknij;
            this.ClientSize = new System.Drawing.Size(584, 457);
            this.Controls.Add(this.textBoxTresc);
            this.Controls.Add(this.buttonZamknij);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "OknoLicencja";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Licencja";
            this.Load += new System.EventHandler(this.OknoLicencja_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
