/*
 * Fills a fixed-size, read-only dialog with the application's activation details when it loads.
 * The Load handler fetches the data through AktywacjaAplikacji, shows the key and validity period,
 * and shows user details only for fields that have values. If no data or key comes back, the
 * handler reports an error and sets DialogResult to OK. The buttons close the dialog with Cancel,
 * open a licence window modally, or ask the main window to release the licence on its own thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security;

using EWydanie.Aktywacja;

namespace EWydanie.Okna
{
    public partial class OknoAktywacjaInformacja : Form
    {
        /// <summary>
        /// Signature of the delegate that the release handler passes to Control.Invoke.
        /// </summary>
        public delegate void DelegateZwolnijLicencje(bool trybCichy);

        /// <summary>
        /// Can be null; the release handler checks it before use.
        /// </summary>
        private OknoGlowne oknoGlowne;

        public OknoAktywacjaInformacja(OknoGlowne oknoGlowne)
        {
            InitializeComponent();
            
            Icon = EWydanie.Properties.Resources.AppIcon;

            this.oknoGlowne = oknoGlowne;
        }

        #region Funkcje

        private void WyswietlInformacjeOAplikacji(object sender, EventArgs e)
        {
            EWydanie.AktywacjaWebService.AktywacjaAplikacjiInfo aplikacjaInfo;

            AktywacjaAplikacji aktywacja = new AktywacjaAplikacji(this);

            aplikacjaInfo = (EWydanie.AktywacjaWebService.AktywacjaAplikacjiInfo)aktywacja.PobierzInformacje(false);

            // A null result or a key equal to String.Empty stops loading here, so none of the
            // fields below are filled.
            if (aplikacjaInfo == null || aplikacjaInfo.Klucz == String.Empty)
            {
                MyInfoDialog.MyError.Pokaz(EWydanie.Teksty.Bledy.Aktywacja.BladAktywacjaPobieranieInformacji, MyInfoDialog.Teksty.NapisyOk.ZamknijOkno);

                DialogResult = DialogResult.OK;

                return;
            }

            string firma = String.Empty;

            textBoxKlucz.Text = aplikacjaInfo.Klucz;

            bool brakFirmy = String.IsNullOrEmpty(aplikacjaInfo.Firma);
            bool brakImienia = String.IsNullOrEmpty(aplikacjaInfo.Imie);
            bool brakNazwiska = String.IsNullOrEmpty(aplikacjaInfo.Nazwisko);
            bool brakEmaila = String.IsNullOrEmpty(aplikacjaInfo.Email);

            // If all four user fields are null or empty, the whole user group box is hidden.
            if (brakFirmy && brakImienia && brakNazwiska && brakEmaila)
            {
                groupBoxDaneUzytkownika.Visible = false;
            }
            else
            {
                textBoxFirma.Text = aplikacjaInfo.Firma;

                textBoxFirma.Visible = !brakFirmy;

                labelFirma.Visible = !brakFirmy;

                // Both name parts must be missing to hide the row. If only one is present, the
                // join still adds the space: Imie "Anna" with a null Nazwisko gives "Anna ".
                if (brakImienia && brakNazwiska)
                {
                    textBoxImieNazwisko.Visible = false;
                    labelImieNazwisko.Visible = false;
                }
                else
                {
                    firma = string.Join(" ", new string[] { aplikacjaInfo.Imie, aplikacjaInfo.Nazwisko });

                    textBoxImieNazwisko.Text = firma;
                }

                textBoxEmail.Text = aplikacjaInfo.Email;

                textBoxEmail.Visible = !brakEmaila;

                labelEmail.Visible = !brakEmaila;
            }

            // Puts the start date, a line break, "do " and the end date into one text box, both
            // dates in the same format.
            textBoxOkresWaznosci.Text = aplikacjaInfo.DataOd.ToString(EWydanie.Teksty.Informacje.Inne.FormatDatyInny) + Environment.NewLine + "do " + aplikacjaInfo.DataDo.ToString(EWydanie.Teksty.Informacje.Inne.FormatDatyInny);
        }

        #endregion

        #region Zdarzenia

        private void buttonZamknij_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;

            Close();
        }

        private void buttonLicencja_Click(object sender, EventArgs e)
        {
            Okna.Aktywacja.OknoLicencja oknoLicencja = new Okna.Aktywacja.OknoLicencja(false);

            oknoLicencja.ShowDialog();
        }

        private void buttonOstrzezenie_Click(object sender, EventArgs e)
        {
        }

        private void buttonZwolnijLicencje_Click(object sender, EventArgs e)
        {
            if (oknoGlowne != null)
            {
                // Invoke runs the delegate synchronously on the main window's thread. The delegate
                // ignores its trybCichy argument and always passes false.
                oknoGlowne.Invoke(new DelegateZwolnijLicencje(delegate(bool trybCichy)
                {
                    oknoGlowne.ZwolnijLicencje(false);
                }), new object[] { false });
            }
            else
            {
                MyInfoDialog.MyError.Pokaz(EWydanie.Teksty.Bledy.Aktywacja.BladPrzyciskBrakAkcji, MyInfoDialog.Teksty.NapisyOk.ZamknijOkno);

                return;
            }
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only during explicit disposal and only if it was
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
