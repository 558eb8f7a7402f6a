/*
 * Each test calls one method of a nested MarshalByRefObject that lives in its own application
 * domain and compares the single string it returns with an exact expected text. Each method sets
 * state through ObslugaRejestru, drives the licence classes or a window, and joins the observed
 * values with spaces and " | ". The stored values are shared with anything else that reads them,
 * so the window tests put back what they changed in finally blocks, and ZapiszSprawdzUsun removes
 * its data at the end.
 */
using System;
using System.IO;
using System.Windows.Forms;
using EWydanie.Aktywacja;
using EWydanie.Okna.Aktywacja;
using EWydanie.Rejestr;
using EWydanieTypyWyliczeniowe;
using Xunit;

namespace EWydanie.Tests
{
    /// <summary>
    /// The licence side (jobs J14, J17, J19 and the registry the licence check reads). The program builds its service
    /// client from EWydanie.exe.config, so the calls run in an application domain configured with that file. No
    /// service is called and no key is made: the data written below carries no stored digest.
    /// </summary>
    public class AktywacjaTests
    {
        /// <summary>The domain is not unloaded: unloading a domain that used Windows Forms aborts Mono.</summary>
        private readonly Program _program = OknoGlowneTests.WDomenie<Program>("EWydanie.exe.config");

        [Fact]
        public void DaneAktywacjiBezZapisanegoSkrotuNiePrzechodzaSprawdzeniaIZnikajaPoUsunieciu()
        {
            // Three parts: the six stored values read back unchecked; True because the checked
            // read gives a null Klucz; and an empty last part, since after removal Klucz is null
            // or empty and both concatenate to nothing.
            Assert.Equal("klucz start Kowalski 7 True 2030-01-02 | True | ", _program.ZapiszSprawdzUsun());
        }

        [Fact]
        public void OknoAktywacjiPodpowiadaZapisanegoUzytkownika()
        {
            // The name written with LXuaj4lkwE is expected to appear in the window's user box.
            Assert.Equal("jan", _program.UzytkownikWOknieAktywacji("jan"));
        }

        [Fact]
        public void OknoLicencjiPokazujeDokumentDostarczonyZProgramem()
        {
            // The first True is the licence file's existence and the second is the text box
            // matching that file's contents.
            Assert.Equal("True True", _program.OknoLicencji());
        }

        [Fact]
        public void PierwszePrzypomnienieOKoncuAbonamentuPokazujeSieIZostajeZapamietane()
        {
            // Visible, the label built from the 10 days passed in, and a flag that showing the
            // first reminder turns from false to True.
            Assert.Equal("True Pozostało 10 dni do wygaśnięcia dostępności programu. True", _program.PierwszePrzypomnienie());
        }

        [Fact]
        public void CicheZwolnienieLicencjiBezSerweraUsuwaDaneAktywacji()
        {
            // "True " means Deaktywuj(true) succeeded and SlOa6lOKti then gives null or empty.
            Assert.Equal("True ", _program.ZwolnijPoCichuBezSerwera());
        }

        /// <summary>The program's calls, made in the domain configured with EWydanie.exe.config.</summary>
        public class Program : MarshalByRefObject
        {
            public string ZapiszSprawdzUsun()
            {
                ObslugaRejestru.RodzajAktywacji = Enums.RodzajAktywacji.DO_PRENUMERATY;
                ObslugaRejestru.wRkaXFT992("klucz");
                ObslugaRejestru.yUOa9KNsLB("start");
                ObslugaRejestru.xEcaF8O97R("Kowalski");
                ObslugaRejestru.QHpaybXHwm(7);
                ObslugaRejestru.jKiaPOAe2a(true);
                ObslugaRejestru.mgFaEd9sHd(new DateTime(2030, 1, 2));
                // The read with false is expected to return the written values even though no
                // digest was stored.
                var zapisane = new AktywacjaAplikacji().PobierzInformacje(false);
                string wynik = string.Join(" ", zapisane.Klucz, zapisane.KluczStart, zapisane.Nazwisko, zapisane.IdUser, zapisane.EmailJestZweryfikowany, zapisane.DataDo.ToString("yyyy-MM-dd"))
                    + " | " + (new AktywacjaAplikacji().PobierzInformacje(true).Klucz == null);
                // The removal sits between the reads so that the last read shows the local data
                // gone.
                ObslugaRejestru.PdcrK6fRkC();
                return wynik + " | " + new AktywacjaAplikacji().PobierzInformacje(false).Klucz;
            }

            /// <summary>Nothing listens at the configured service address, so the release falls back to removing the local data.</summary>
            public string ZwolnijPoCichuBezSerwera()
            {
                // A key is written first so there is local data for the release to remove.
                ObslugaRejestru.wRkaXFT992("klucz");
                bool zwolniono = new AktywacjaAplikacji().Deaktywuj(true);
                return zwolniono + " " + ObslugaRejestru.SlOa6lOKti();
            }

            public string UzytkownikWOknieAktywacji(string uzytkownik)
            {
                // The current user is saved so the finally block can put it back whether or not
                // the window throws.
                string poprzedni = ObslugaRejestru.PobierzUzytkownika();
                ObslugaRejestru.LXuaj4lkwE(uzytkownik);
                try
                {
                    using (var okno = new OknoAktywacja(Enums.TrybOknoAktywacja.REJESTRACJA_I_AKTYWACJA))
                    {
                        okno.Show();
                        // Find searches nested containers; if the box is missing, [0] throws and
                        // the test fails.
                        string wynik = okno.Controls.Find("textBoxUzytkownik", true)[0].Text;
                        okno.DialogResult = DialogResult.OK;
                        okno.Close();
                        return wynik;
                    }
                }
                finally
                {
                    ObslugaRejestru.LXuaj4lkwE(poprzedni);
                }
            }

            public string OknoLicencji()
            {
                using (var okno = new OknoLicencja(false))
                {
                    okno.Show();
                    bool tresc = okno.Controls.Find("textBoxTresc", true)[0].Text == File.ReadAllText(OknoLicencja.SciezkaLicencji);
                    okno.Close();
                    return File.Exists(OknoLicencja.SciezkaLicencji) + " " + tresc;
                }
            }

            public string PierwszePrzypomnienie()
            {
                // Cleared first so the window runs as the first reminder; the flag is read again
                // after Show and reset in finally.
                ObslugaRejestru.AktywacjaBylPierwszyKomunikatZblizajacySieKoniecAktywacji = false;
                try
                {
                    using (var okno = new OknoAktywacjaKoniec(TrybOknoAktywacjaKoniec.PRZYPOMNIENIE_KONIEC_AKTYWACJI_PIERWSZE, 10, new AktywacjaWebService.AktywacjaAplikacjiInfo()))
                    {
                        okno.Show();
                        string wynik = okno.Visible + " " + okno.Controls.Find("labelTekst", true)[0].Text + " " + ObslugaRejestru.AktywacjaBylPierwszyKomunikatZblizajacySieKoniecAktywacji;
                        okno.Close();
                        return wynik;
                    }
                }
                finally
                {
                    ObslugaRejestru.AktywacjaBylPierwszyKomunikatZblizajacySieKoniecAktywacji = false;
                }
            }
        }
    }
}
