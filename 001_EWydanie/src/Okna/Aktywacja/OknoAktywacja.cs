using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using EWydanie.Aktywacja;
using EWydanie.Enums;
using EWydanie.Rejestr;
using EWydanieUstawienia;
using MyInfoDialog;
using TekstyProject;
using Bledy = TekstyProject.Bledy;

namespace EWydanie.Okna.Aktywacja
{
    public partial class OknoAktywacja : Form
    {
        #region Pola prywatne

        // Określa czy aktywacja zakończyła się sukcesem
        private bool czyAktywowano;
        // Zawiera tryb uruchomienia okna
        private TrybOknoAktywacja trybOknaAktywacja;
        // Zawiera instancję głównego okna aplikacji
        private OknoGlowne oknoGlowne;
        // Zawiera użytkownika odczytanego z rejestru
        private string czyZmienionoPoleUzytkownik = string.Empty;

        #endregion Pola prywatne

        #region Właściwości publiczne

        public OknoGlowne OknoGlowne
        {
            get { return oknoGlowne; }
            set { oknoGlowne = value; }
        }

        #endregion Właściwości publiczne

        #region Konstruktor

        public OknoAktywacja()
        {
            this.InitializeComponent();
            this.czyZmienionoPoleUzytkownik = String.Empty;
            this.Icon = EWydanie.Properties.Resources.AppIcon;
        }
        /// <summary>
        /// Konstruktor klasy
        /// </summary>
        /// <param name="tryb">Tryb w jakim ma być uruchomione okno</param>
        public OknoAktywacja(TrybOknoAktywacja tryb)
        {
            this.InitializeComponent();
            this.czyZmienionoPoleUzytkownik = String.Empty;
            this.trybOknaAktywacja = tryb;
            this.Icon = EWydanie.Properties.Resources.AppIcon;
        }

        #endregion Konstruktor

        #region Metody prywatne

        /// <summary>
        /// Wykonuje akcje związane z zamykaniem okna
        /// </summary>
        /// <param name="sender">Nadawca</param>
        /// <param name="e">Argumenty cery</param>
        private void OknoAktywacja_Closing(object sender,
            System.Windows.Forms.FormClosingEventArgs e)
        {
            switch (this.DialogResult)
            {
                // The DialogResult.OK set in DokonajAktywacji closes a modal dialog without any
                // prompt and leaves the main window open.
                case DialogResult.OK:
                    break;
                // Any result other than OK means the dialog is closing without activation:
                // cancelling, the title-bar close button, or Close() from the Load handler. The
                // user is asked to confirm, because confirming also closes the main window.
                default:
                    if (MyInfoDialog.MyPytanie.Pokaz(Tresci.PytanieZamknacEWydanie) ==
                        DialogResult.No)
                    {
                        // Answering No keeps the dialog open, so it is still waiting for login and
                        // password.
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        // Set before oknoGlowne.Close() so the main window does not ask its own
                        // close question a second time. The field oknoGlowne must be set through
                        // the OknoGlowne property before the dialog closes this way, otherwise
                        // this line throws.
                        this.oknoGlowne.niePytajPrzyZamykaniuOkna = true;
                        // Posted, so the main window closes once the modal loop has ended (Mono
                        // ignores a close of a window that a modal dialog still disables).
                        this.oknoGlowne.BeginInvoke(new Action(this.oknoGlowne.Close));
                    }
                    break;

            }
        }
        /// <summary>
        /// Wykonuje akcje związane z zamknięciem okna
        /// </summary>
        /// <param name="sender">Nadawca</param>
        /// <param name="e">Argumenty zdarzenia</param>
        private void OknoAktywacja_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        /// <summary>
        /// Zawiera akcje związane z załadowaniem okna
        /// </summary>
        /// <param name="sender">Nadawca</param>
        /// <param name="e">Argumenty cery</param>
        private void OknoAktywacja_Load(object sender, EventArgs e)
        {
            this.Text = "eWydanie " + Ustawienia.NazwaProgramu;
            linkLabelZapomnialemHasla.LinkBehavior = LinkBehavior.NeverUnderline;

            if (trybOknaAktywacja == TrybOknoAktywacja.REJESTRACJA_I_AKTYWACJA)
            {
                buttonAktywacja.Text = Tresci.TytulPrzyciskAktywacja;
                // Keeps the login read from the registry so AktywcjaButton_Click can tell whether
                // the user changed it. It is read twice, so the field and the text box hold
                // separate reads.
                this.czyZmienionoPoleUzytkownik = ObslugaRejestru.PobierzUzytkownika();
                textBoxUzytkownik.Text = ObslugaRejestru.PobierzUzytkownika();
            }
            else
                this.Close();
        }
        /// <summary>
        /// Pokazuje okno licencji.
        /// </summary>
        /// <param name="sender">Nadawca</param>
        /// <param name="e">Argumenty zdarzenia</param>
        private void buttonOtworzLicencje_Click(object sender, EventArgs e)
        {
            // The true argument sets the licence window to the mode the Otwórz button uses, and
            // buttonPokazLicencje_Click passes false. Owner keeps the licence window above this
            // dialog while it is open modally.
            using (OknoLicencja okno = new OknoLicencja(true))
            {
                okno.Owner = this;
                okno.ShowDialog();
            }
        }
        /// <summary>
        /// Rozpoczyna akcję aktywacji
        /// </summary>
        /// <param name="sender">Nadawca</param>
        /// <param name="e">Argumenty zdarzenia</param>
        private void AktywcjaButton_Click(object sender, EventArgs e)
        {
            bool czyZakonczono = true;
            // Gdy zmieniono użytkownika odczytanego z rejestru pyta o kontynuację
            if (this.czyZmienionoPoleUzytkownik != String.Empty
                && this.czyZmienionoPoleUzytkownik != this.textBoxUzytkownik.Text)
            {
                if (MyPytanie.Pokaz(Tresci.PytanieCzyAktywujDefaultowegoUzytkownika)
                    == System.Windows.Forms.DialogResult.No)
                {
                    czyZakonczono = false;
                }
            }
            if (czyZakonczono)
                DokonajAktywacji();
        }
        /// <summary>
        /// Dokonuje weryfikacji danych formularza
        /// </summary>
        /// <returns>true - zakończono z sukcesem, false - nie zakończono z sukcesem</returns>
        private bool WeryfikujFormularzIAktywuj()
        {
            bool czyPoprawne = true;
            try
            {
                string komunaticationBledu = String.Empty;
                if (this.trybOknaAktywacja == TrybOknoAktywacja.REJESTRACJA)
                    komunaticationBledu = Tresci.BladWeryfikacjaPolaRejestracjaPoczatek;
                else if (this.trybOknaAktywacja == TrybOknoAktywacja.REJESTRACJA_I_AKTYWACJA)
                    komunaticationBledu = Tresci.BladWeryfikacjaPolaAktywacjaPoczatek;

                if (checkBoxLicencja.Checked != true)
                {
                    czyPoprawne = false;
                    komunaticationBledu += Environment.NewLine + Environment.NewLine+ Tresci.BladKoniecznaAkceptacjaLicencji;
                }
                // Sprawdza czy okno::trybOknaAktywacja = REJESTRACJA_I_AKTYWACJA
                if (this.trybOknaAktywacja == TrybOknoAktywacja.REJESTRACJA_I_AKTYWACJA)
                {
                    // Trim makes a login made only of spaces count as empty. The same trimmed text
                    // is what DokonajAktywacji sends.
                    if (String.IsNullOrEmpty(textBoxUzytkownik.Text.Trim()))
                    {
                        czyPoprawne = false;
                        komunaticationBledu += Environment.NewLine + Environment.NewLine
                            + Tresci.BladAktywacjaWypelnijPole.Replace(Stale.NazwaPola,
                            Tresci.Tabele.NazwaPoleUzytkownikAktywacjaPoczatekPola 
                            + Tresci.Tabele.NazwaPoleUzytkownikAktywacjaKoniecPola + ".");
                    }
                    if (String.IsNullOrEmpty(textBoxHaslo.Text.Trim()))
                    {
                        czyPoprawne = false;
                        komunaticationBledu += Environment.NewLine + Environment.NewLine
                            + Tresci.BladAktywacjaWypelnijPole.Replace(Stale.NazwaPola,
                            Tresci.Tabele.NazwaPoleHasloAktywacjaPoczatekPola 
                            + Tresci.Tabele.NazwaPoleHasloAktywacjaKoniecPola + ".");
                    }
                }

                // The combined message is thrown and then caught just below, so the
                // ArgumentException handler shows it in a single error dialog.
                if (!czyPoprawne)
                    throw new ArgumentException(komunaticationBledu);
            }
            catch (ArgumentException ex)
            {
                czyPoprawne = false;
                MyError.Pokaz(ex.Message, NapisyOk.ZamknijOkno);
            }
            catch (Exception ex)
            {
                czyPoprawne = false;
                MyInfoDialog.MyError.Pokaz(Tresci.BladWeryfikacjaWprowadzonychDanych, ex.Message, NapisyOk.ZamknijOkno);
            }
            return czyPoprawne;
        }
        /// <summary>
        /// Przerywa akcje aplikacji i zamyka aplikację
        /// </summary>
        /// <param name="sender">Nadawca</param>
        /// <param name="e">Argumenty zdarzenia</param>
        private void AnulujButton_Click(object sender, EventArgs e)
        {
            // Ustawia wynik działania okna na cancel
            this.DialogResult = DialogResult.Cancel;
            // DialogResult is Cancel at this point, so the closing handler still asks whether to
            // close the whole program.
            this.Close();
        }
        /// <summary>
        /// Wykonuje akcję związane z pokazaniem treści licecnji.
        /// </summary>
        /// <param name="sender">Nadawca</param>
        /// <param name="e">Argumenty zdarzenia</param>
        private void buttonPokazLicencje_Click(object sender, EventArgs e)
        {
            using (OknoLicencja okno = new OknoLicencja(false))
            {
                okno.Owner = this;
                okno.ShowDialog();
            }
        }
        /// <summary>
        /// Zapisuje licencję w lokalizacji wybranej przez użytkownika
        /// </summary>
        /// <param name="sender">Nadawca</param>
        /// <param name="e">Argumeny zdarzenia</param>
        private void zapiszLicencjeButton_Click(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog sfd = new SaveFileDialog())
                {
                    //Domyslna nazwa pliku.
                    sfd.FileName = Ustawienia.NazwaPlikuLicencji;
                    sfd.Filter = Ustawienia.PlikPdfRozszerzenieOpis + " (*." + Ustawienia.PlikPdfRozszerzenie
                        + ")|*." + Ustawienia.PlikPdfRozszerzenie;

                    if (sfd.ShowDialog() == DialogResult.OK)
                        if (string.IsNullOrEmpty(sfd.FileName) == false)
                        {
                            // The source is a PDF in the LicencjaKatalog folder next to the entry
                            // assembly, named NazwaPlikuLicencji plus the extension. The true
                            // argument overwrites a file the user picked. If the source is
                            // missing, the catch below shows an error.
                            File.Copy(Path.Combine(Path.GetDirectoryName(
                            Assembly.GetEntryAssembly().Location),
                            Path.Combine(Ustawienia.LicencjaKatalog,
                            Ustawienia.NazwaPlikuLicencji + "." + Ustawienia.PlikPdfRozszerzenie)), sfd.FileName, true);
                            MyInformacja.Pokaz(Tresci.LicencjaZostalaZapisana);
                        }
                }
            }
            catch (Exception ex)
            {
                MyInfoDialog.MyError.Pokaz(Bledy.Inne.BladZapisLicencji, ex.Message, NapisyOk.ZamknijOkno);
            }
        }
        /// <summary>
        /// Weryfikuje poprawność wprowdzonego hasła
        /// </summary>
        /// <param name="haslo">Hasło do zweryfikowania</param>
        /// <returns>true - prawidłowe hasło, false - nieprawidłowe hasło</returns>
        private bool CzyPoprawneHaslo(string haslo)
        {
            // A password counts as valid only if it parses as a 64-bit integer. For example,
            // "12345" passes, while "12a45" or a value above long.MaxValue fails.
            if (String.IsNullOrEmpty(haslo)) return false;

            long wynik;
            return long.TryParse(haslo, out wynik);


        }
        /// <summary>
        /// Odsyła do strony internetowej, gdzie można zresetować hasło
        /// </summary>
        /// <param name="sender">Nadawca</param>
        /// <param name="e">Argumenty zdarzenia</param>
        private void linkLabelZapomnialemHasla_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the reset address through the shell, which starts the user's default handler
            // for it.
            Process.Start(new ProcessStartInfo(Ustawienia.LinkResetPassword));
        }
        #endregion Metody prywatne

        #region Metody Prywatne - Akcje

        private void textBoxHaslo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                this.AktywcjaButton_Click(null, null);
        }

        private void DokonajAktywacji()
        {
            //Sprawdza czy dane zostały prawidłowo wprowadzone w formularzu
            if (!WeryfikujFormularzIAktywuj())
                return;

            // Wykonuje się aktywacją w chmurze
            AktywacjaAplikacji aktywacja = new AktywacjaAplikacji();
            AktywacjaWebService.AktywacjaAplikacjiInfo aktywacjaAplikacjiInfo =
            new AktywacjaWebService.AktywacjaAplikacjiInfo();
            aktywacjaAplikacjiInfo.Imie = String.Empty;
            aktywacjaAplikacjiInfo.Nazwisko = String.Empty;
            aktywacjaAplikacjiInfo.Email = String.Empty;
            // Sprawdza czy okno::trybOknaAktywacja = REJESTRACJA_I_AKTYWACJA
            if (this.trybOknaAktywacja == TrybOknoAktywacja.REJESTRACJA_I_AKTYWACJA)
            {
                aktywacjaAplikacjiInfo.Uzytkownik = this.textBoxUzytkownik.Text.Trim();
                aktywacjaAplikacjiInfo.Haslo = this.textBoxHaslo.Text.Trim();
                this.czyAktywowano = aktywacja.Aktywuj(RodzajAktywacji.DO_PRENUMERATY, aktywacjaAplikacjiInfo);
            }
            else
                MyError.Pokaz(Tresci.BladPrzyciskBrakAkcji, NapisyOk.ZamknijOkno);

            // czyAktywowano is a field and is never reset, so once an activation succeeds, a later
            // call also sets OK. Setting DialogResult on a modal form closes it.
            if (this.czyAktywowano)
                // Ustawia wynik działania okna na ok
                DialogResult = DialogResult.OK;
        }

        #endregion Metody Prywatne - Akcje
    }
}
