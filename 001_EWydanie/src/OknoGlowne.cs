/*
 * Runs the reader's main MDI window. At start it shows a splash window while a background worker
 * waits one second. It then maximizes and runs the periodic licence check and the subscription
 * reminder, and next either asks for activation, opens a file given at start, or checks for
 * updates and shows the product shelf. Shelf, book and page windows are hosted as MDI children;
 * menu events and Ctrl or Escape keys close the active child and open the next one. Activation
 * data is read once in the constructor, so licence changes are applied by restarting the process.
 * Closing deletes unpacked temporary files and closes the NHibernate session factory unless the
 * close is cancelled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Windows.Forms;
using Klasy;
using EWydanieBaza;
using EWydanieBaza.Entities;
using EWydanieUstawienia;

namespace EWydanie
{
    /// <summary>
    /// The designer sets IsMdiContainer, so every window opened here is a child of this form, and
    /// KeyPreview, so OknoGlowne_KeyDown sees keys before the active child does.
    /// </summary>
    public class OknoGlowne : Form
    {
        /// <summary>
        /// Matches the signature of ZwolnijLicencje so the menu handler can pass it to Invoke with
        /// its bool argument.
        /// </summary>
        public delegate void DelegateZwolnijLicencje(bool trybCichy);

        /// <summary>
        /// When true, FormClosing skips the confirmation question and only deletes temporary files.
        /// It is set when the activation dialog is not confirmed.
        /// </summary>
        public bool niePytajPrzyZamykaniuOkna;
        /// <summary>
        /// Set by RestartujAplikacje before it closes the form. FormClosing then returns without a
        /// question or file cleanup, though its finally block still closes the session factory.
        /// </summary>
        private bool trwaRestart;
        /// <summary>
        /// Holds the product last read from a publication file. Each open attempt overwrites it,
        /// and it may be left null.
        /// </summary>
        private Produkt otwartyProdukt;
        private EWydanie.Konfiguracja.KonfiguracjaUzytkownika konfiguracjaUzytkownika;
        /// <summary>
        /// Read once in the constructor with PobierzInformacje(true). Startup, the reminder and the
        /// licence menu all use this copy, which is never refreshed while the process runs.
        /// </summary>
        private EWydanie.AktywacjaWebService.AktywacjaAplikacjiInfo aktywacjaInfo;
        /// <summary>
        /// Guards WrocNaPierwszyRegal against running again while its ZamknijPublikacje call is
        /// still in progress.
        /// </summary>
        public bool kliknietoPowrotNaRegalPierwszy;
        /// <summary>
        /// Set by OnCheckForUpdateFinished whatever the result. Once it is true,
        /// SprawdzAktualizacje returns at once.
        /// </summary>
        private bool aktualizacjaSprawdzona;
        /// <summary>
        /// Covers already recorded as updated. Entries are matched by parent product id and year
        /// only, and duplicates are not rejected.
        /// </summary>
        public List<IdProduktRodzicRok> ListaAktualizacjiOkladek;
        public List<int> ListaAktualizacjiOkladekMax;
        /// <summary>
        /// Splash window: Load shows it and RunWorkerCompleted closes it.
        /// </summary>
        private OknoStartowe oknoStartowe;
        /// <summary>
        /// Path of a publication waiting to be opened. It comes from the constructor argument or
        /// the open-file dialog, and OtworzPublikacjeZPlikuBezPromptow sets it to null once the
        /// path is used.
        /// </summary>
        private string sciezkaPliku;
        private IContainer components;
        public MenuGorne menuGorne2;
        private BackgroundWorker backgroundWorker;

        /// <summary>
        /// Returns true when any recorded cover has the same idProduktRodzic and the same rok;
        /// other fields are ignored. Example: with (10, 2020) recorded, a query for (10, 2021)
        /// returns false.
        /// </summary>
        internal bool CzyJestAktualizacjaOkladki(IdProduktRodzicRok okladka)
        {
            return this.ListaAktualizacjiOkladek
                .Where(x => x.idProduktRodzic == okladka.idProduktRodzic)
                .Where(x => x.rok == okladka.rok)
                .Any();
        }

        /// <summary>
        /// Appends without checking for duplicates; call CzyJestAktualizacjaOkladki first if each
        /// cover should appear once.
        /// </summary>
        internal void DodajAktualizacjeOkladki(IdProduktRodzicRok okladka)
        {
            this.ListaAktualizacjiOkladek.Add(okladka);
        }

        /// <summary>
        /// InitializeComponent must run before UstawMenu and the worker settings, because
        /// menuGorne2 and backgroundWorker are created there. The splash window is built here but
        /// only shown in Load.
        /// </summary>
        public OknoGlowne(string _sciezka)
        {
            this.ListaAktualizacjiOkladek = new List<IdProduktRodzicRok>();
            this.ListaAktualizacjiOkladekMax = new List<int>();
            this.sciezkaPliku = "";

            InitializeComponent();
            this.Icon = EWydanie.Properties.Resources.AppIcon;
            // An empty name asks the menu for its layout with no publication window open.
            // PokazNotificationWindow passes the same value when hiding.
            this.UstawMenu(string.Empty);
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.WorkerSupportsCancellation = true;
            this.oknoStartowe = new OknoStartowe(_sciezka);
            this.sciezkaPliku = _sciezka;

            new AssemblyInfoProject.AssemblyInfoClass().Info(Assembly.GetExecutingAssembly());

            EWydanie.Aktywacja.AktywacjaAplikacji aktywacjaAplikacji = new EWydanie.Aktywacja.AktywacjaAplikacji();
            // Activation data is read only here; every later use in this form works from this
            // copy.
            this.aktywacjaInfo = aktywacjaAplikacji.PobierzInformacje(true);

            // If access to the documents folder is denied, startup goes on without creating it.
            try
            {
                if (!Directory.Exists(Ustawienia.KatalogMojeDokumenty))
                {
                    Directory.CreateDirectory(Ustawienia.KatalogMojeDokumenty);
                }
            }
            catch (UnauthorizedAccessException)
            {
            }

            // Any failure to create the user settings folder is ignored.
            try
            {
                if (!Directory.Exists(Ustawienia.KatalogUstawieniaUzytkownika))
                {
                    Directory.CreateDirectory(Ustawienia.KatalogUstawieniaUzytkownika);
                }
            }
            catch
            {
            }

            // This folder is created without a try block, so an error here leaves the constructor
            // with an exception.
            if (!Directory.Exists(Ustawienia.SciezkaTymczasowa))
            {
                Directory.CreateDirectory(Ustawienia.SciezkaTymczasowa);
            }

            try
            {
                // The loaded configuration overrides the global publication location before that
                // folder is created below.
                this.konfiguracjaUzytkownika = EWydanie.Konfiguracja.KonfiguracjaUzytkownika.ToObject(Ustawienia.SciezkaKonfiguracjaUzytkownika);
                Ustawienia.LokalizacjaPublikacji = this.konfiguracjaUzytkownika.lokalizacjaPublikacji;
            }
            catch (Exception _e)
            {
                // On a load failure the form uses a default configuration and shows the error.
                // Close is requested, but the constructor still runs the remaining steps, and
                // LokalizacjaPublikacji keeps its earlier value.
                this.konfiguracjaUzytkownika = new EWydanie.Konfiguracja.KonfiguracjaUzytkownika();
                MyInfoDialog.MyError.Pokaz(
                    TekstyProject.Bledy.Inne.BladLadowanieUstawienUzytkownika,
                    _e.Message,
                    MyInfoDialog.Teksty.NapisyOk.ZamknijOkno
                );
                this.Close();
            }

            try
            {
                // Uses the location that may have just been taken from the user configuration.
                if (!Directory.Exists(Ustawienia.LokalizacjaPublikacji))
                {
                    Directory.CreateDirectory(Ustawienia.LokalizacjaPublikacji);
                }
            }
            catch (UnauthorizedAccessException)
            {
            }

            // Both dictionaries are filled before the form is shown, so child windows opened later
            // can read them.
            Mechanizmy.UzupelnijSlownikProduktow();
            Mechanizmy.uzupelnijSlownikNazwLiczbaMnoga();
        }

        /// <summary>
        /// Accepts a server certificate only when SslPolicyErrors is None. A name mismatch, a chain
        /// error or a missing certificate rejects the connection. Load adds it to the static
        /// ServicePointManager callback, so it applies to every connection made through that stack
        /// in the process.
        /// </summary>
        private static bool WalidacjaCertyfikatu(object sender, X509Certificate certyfikat, X509Chain lancuch, SslPolicyErrors bledy)
        {
            return bledy == SslPolicyErrors.None;
        }

        #region BackgroundWorker
        /// <summary>
        /// Runs on a pool thread and only sleeps, which keeps the splash window up for about one
        /// second. The real start-up work waits for RunWorkerCompleted.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            Thread.Sleep(1000);
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Runs on the UI thread after the one-second wait. The splash is closed, the form
        /// maximized, and the licence counter and reminder run first. Then exactly one branch runs.
        /// With no key, only the activation window appears. With a pending path, only that file is
        /// opened. Otherwise the update check runs and the product shelf is shown.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.oknoStartowe.Close();
            WindowState = FormWindowState.Maximized;
            SprawdzLicencjeCyklicznie();
            PokazPrzypomnienieKoncaAbonamentu();

            if (this.aktywacjaInfo.Klucz == null)
            {
                OknoAktywacjaAplikacjiPokaz(EWydanie.Enums.TrybOknoAktywacja.REJESTRACJA_I_AKTYWACJA);
                return;
            }

            // Only null skips this branch; an empty path from the constructor still goes to the
            // file-opening path.
            if (this.sciezkaPliku != null)
            {
                OtworzPublikacjeZKliknieciaWPlik(this.sciezkaPliku);
                return;
            }

            SprawdzAktualizacje();
            PokazOknoRegalProdukty();
        }
        #endregion

        /// <summary>
        /// Each Load appends the two product ids to the hidden-product list, minimizes this form
        /// behind the splash and starts the worker if it is idle. It also registers the certificate
        /// callback and opens an NHibernate session on a background thread.
        /// </summary>
        private void OknoGlowne_Load(object sender, EventArgs e)
        {
            Ustawienia.ListaProduktowNieWyswietlaj.Add(3871);
            Ustawienia.ListaProduktowNieWyswietlaj.Add(3812);

            if (!this.backgroundWorker.IsBusy)
            {
                this.oknoStartowe.Show();
                this.WindowState = FormWindowState.Minimized;
                this.backgroundWorker.RunWorkerAsync();
            }

            ServicePointManager.ServerCertificateValidationCallback += WalidacjaCertyfikatu;

            // Opening the session off the UI thread lets the UI keep running while it connects.
            // IsBackground keeps this thread from holding the process open at exit.
            Thread watek = new Thread(() => NHibernateSessionManager.Instance.GetSession());
            watek.IsBackground = true;
            watek.Start();
        }

        /// <summary>
        /// Asks for a version check only if no result has arrived yet and the registry option for
        /// checking at start is enabled. Any exception is swallowed so the shelf still appears.
        /// </summary>
        private void SprawdzAktualizacje()
        {
            if (this.aktualizacjaSprawdzona)
            {
                return;
            }

            try
            {
                if (EWydanie.Rejestr.ObslugaRejestru.CzySprawdzacAutomatyczniePoUruchomieniu())
                {
                    new EWydanie.Aktualizacja.AktualizacjaAplikacji(this).SprawdzDostepnaWersje();
                }
            }
            catch
            {
            }
        }

        private void SprawdzLicencjeCyklicznie()
        {
            try
            {
                // Counter read through XBTaBat6TO; after the check it is incremented and written
                // back through pNVaieNhSk.
                int licznik = EWydanie.Rejestr.ObslugaRejestru.XBTaBat6TO();

                // The online check applies only to activation type 2 in state AKTYWNA with a
                // positive interval setting.
                if (this.aktywacjaInfo.RodzajAktywacjiInt == 2
                    && this.aktywacjaInfo.StanAktywacji == EWydanie.Enums.StanAktywacji.AKTYWNA
                    && Ustawienia.CykliczneSprawdzanieLicencji > 0)
                {
                    // The check is due when the counter's absolute value is a non-zero multiple of
                    // the interval. Example: with interval 5, counters 10 and -10 qualify, while 0
                    // and 7 do not. If sdiaK90cUV returns false, the check runs regardless.
                    // Math.Abs(int.MinValue) would throw OverflowException; the catch below
                    // swallows it, skipping both the check and the write.
                    bool czasNaSprawdzenie = Math.Abs(licznik) > 0 && Math.Abs(licznik) % Ustawienia.CykliczneSprawdzanieLicencji == 0;
                    if (czasNaSprawdzenie || !EWydanie.Rejestr.ObslugaRejestru.sdiaK90cUV())
                    {
                        new EWydanie.Aktywacja.AktywacjaAplikacji(this).UruchomSprawdzanieAktywacji();
                    }
                }

                // Wraps to 0 instead of overflowing. Example: int.MaxValue becomes 0, and 41
                // becomes 42.
                if (licznik < int.MaxValue)
                {
                    licznik++;
                }
                else
                {
                    licznik = 0;
                }

                EWydanie.Rejestr.ObslugaRejestru.pNVaieNhSk(licznik);
            }
            catch
            {
            }
        }

        public void UstawMenu(string nazwaOkna)
        {
            // Refresh redraws the menu at once so the new layout shows before the next paint
            // cycle.
            this.menuGorne2.UstawMenu(nazwaOkna);
            this.menuGorne2.Refresh();
        }

        /// <summary>
        /// Shows at most one subscription reminder, and only for activation type 2 in state
        /// AKTYWNA. With thresholds of, say, 30 and 7 days: 20 days left gives the first reminder,
        /// shown only if the registry flag is unset or RhZrZWJDj4 returns true. 5 days left gives
        /// the last reminder on every start. 0 or fewer days gives nothing.
        /// </summary>
        private void PokazPrzypomnienieKoncaAbonamentu()
        {
            if (this.aktywacjaInfo == null)
            {
                return;
            }
            if (this.aktywacjaInfo.RodzajAktywacjiInt != 2)
            {
                return;
            }

            int dniDoKonca = this.aktywacjaInfo.DniDoKonca;
            EWydanie.Okna.Aktywacja.OknoAktywacjaKoniec oknoAktywacjaKoniec = null;

            if (this.aktywacjaInfo.StanAktywacji == EWydanie.Enums.StanAktywacji.AKTYWNA
                && dniDoKonca <= Ustawienia.PrzypomnieniePierwszeKoniecAbonamentu)
            {
                if (dniDoKonca > Ustawienia.PrzypomnienieOstateczneKoniecAbonamentu)
                {
                    if (!EWydanie.Rejestr.ObslugaRejestru.AktywacjaBylPierwszyKomunikatZblizajacySieKoniecAktywacji
                        || EWydanie.Rejestr.ObslugaRejestru.RhZrZWJDj4())
                    {
                        oknoAktywacjaKoniec = new EWydanie.Okna.Aktywacja.OknoAktywacjaKoniec(EWydanieTypyWyliczeniowe.TrybOknoAktywacjaKoniec.PRZYPOMNIENIE_KONIEC_AKTYWACJI_PIERWSZE, dniDoKonca, this.aktywacjaInfo);
                    }
                }
                else if (dniDoKonca > 0)
                {
                    oknoAktywacjaKoniec = new EWydanie.Okna.Aktywacja.OknoAktywacjaKoniec(EWydanieTypyWyliczeniowe.TrybOknoAktywacjaKoniec.PRZYPOMNIENIE_KONIEC_AKTYWACJI_OSTATNIE, dniDoKonca, this.aktywacjaInfo);
                }
            }

            if (oknoAktywacjaKoniec != null)
            {
                // Modal and owned by this form, so it stays on top and blocks the rest of the
                // start-up sequence until it is closed.
                oknoAktywacjaKoniec.Owner = this;
                oknoAktywacjaKoniec.ShowDialog();
            }
        }

        /// <summary>
        /// Needs write rights to the registry, otherwise it shows an error and returns. A dialog
        /// closed without OK sets niePytajPrzyZamykaniuOkna so a later close skips the question. OK
        /// restarts the process, and the new constructor reads the fresh activation data.
        /// </summary>
        public void OknoAktywacjaAplikacjiPokaz(EWydanie.Enums.TrybOknoAktywacja trybOkna)
        {
            if (!EWydanie.Rejestr.ObslugaRejestru.CzySaPrawaDoRejestru())
            {
                MyInfoDialog.MyError.Pokaz(
                    EWydanie.Teksty.Bledy.Aktywacja.AktywacjaRejestrBrakUprawnienAdministratora
                );
                return;
            }

            if (new EWydanie.Okna.Aktywacja.OknoAktywacja(trybOkna)
            {
                OknoGlowne = this
            }.ShowDialog() != DialogResult.OK)
            {
                niePytajPrzyZamykaniuOkna = true;
                return;
            }

            this.DialogResult = DialogResult.OK;
            RestartujAplikacje();
        }

        #region Menu Gorne
        /// <summary>
        /// Casts each control in turn. Only the MdiClient succeeds and gets the form's background
        /// colour; every other control throws InvalidCastException, which is ignored.
        /// </summary>
        private void UstawKolorTlaMdi()
        {
            foreach (Control kontrolka in this.Controls)
            {
                try
                {
                    ((MdiClient)kontrolka).BackColor = this.BackColor;
                }
                catch (InvalidCastException)
                {
                }
            }
        }

        /// <summary>
        /// Closes the active child before building the book window. If the window disposed itself
        /// during construction, nothing is shown.
        /// </summary>
        public void OtworzOknoKsiazka(Produkt produkt)
        {
            if (this.ActiveMdiChild != null)
            {
                this.ActiveMdiChild.Close();
            }

            OknoKsiazka x = new OknoKsiazka(produkt, this);
            if (x.IsDisposed)
            {
                return;
            }

            // Shown minimized, widened to the form width minus a scrollbar, moved to page 1, and
            // only then maximized.
            x.WindowState = FormWindowState.Minimized;
            x.MdiParent = this;
            x.Width = this.Width - SystemInformation.VerticalScrollBarWidth;
            x.Show();
            x.PrzejdzDoStrony(1);
            x.TopMost = true;
            x.WindowState = FormWindowState.Maximized;
        }

        public MdiClient MdiClient
        {
            // Returns the client area that hosts MDI children, or null if the form has none.
            get { return this.Controls.OfType<MdiClient>().FirstOrDefault(); }
        }

        public void PokazNotificationWindow(OknoKsiazka okno, bool pokaz)
        {
            // Switches the menu to the book's layout, identified by the window Name, or back to
            // the layout with no publication open.
            this.UstawMenu(pokaz ? okno.Name : string.Empty);
        }
        #endregion

        internal void ObsluzKomunikatAktywacji(EWydanie.AktywacjaWebService.KomunikatAktywacja komunikat)
        {
            // False is written both when the service call failed and when it reported an invalid
            // licence.
            bool flaga = komunikat.Status && komunikat.AktywacjaAplikacjiInfo.LicencjaJestPrawidlowa;
            EWydanie.Rejestr.ObslugaRejestru.VNha3FYk2E(flaga);

            // When the service answered but the licence is invalid, the licence is released
            // silently. This restarts the program when Deaktywuj returns true.
            if (komunikat.Status && !komunikat.AktywacjaAplikacjiInfo.LicencjaJestPrawidlowa)
            {
                MyInfoDialog.MyError.Pokaz(TekstyProject.Tresci.BladAktywacjaWeryfikacjaNieprawidlowaLicencja, TekstyProject.NapisyOk.ZamknijOkno);
                ZwolnijLicencje(true);
            }
        }

        public void OnCheckForUpdateFinished(EWydanie.Aktualizacja.AktualizacjaInfo versionInfo)
        {
            // Shows the update window only when the result has no error, a non-blank path and a
            // version number that compares greater than the running version.
            if (versionInfo != null
                && !versionInfo.JestBlad
                && !string.IsNullOrEmpty(versionInfo.Sciezka.Trim())
                && versionInfo.NumerWersji != null
                && versionInfo.NumerWersji.CompareTo(EWydanie.Aktualizacja.AktualizacjaAplikacji.AktualnaWersja) > 0)
            {
                PokazOknoAktualizacji();
            }

            // Set even for a failed or older result, so later calls to SprawdzAktualizacje do
            // nothing for the rest of this run.
            aktualizacjaSprawdzona = true;
        }

        private void PokazOknoAktualizacji()
        {
            new EWydanie.Okna.OknoAktualizacjaAplikacji(this)
            {
                Owner = this
            }.ShowDialog();
        }

        /// <summary>
        /// Modeless and owned by this form, so the reader stays usable while it is open.
        /// </summary>
        private void PokazOknoAktywacjaInformacja()
        {
            var a = new EWydanie.Okna.OknoAktywacjaInformacja(this)
            {
                Owner = this
            };

            a.Show();
        }

        #region Zdarzenia okna Glownego
        private void Konfiguracja_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }
        #endregion Zdarzenia okna Glownego

        #region Publikacje
        /// <summary>
        /// First deletes the unpacked publication files, without opening a shelf, then shows the
        /// list window modally. The cursor is restored only after that window closes.
        /// </summary>
        public void OtworzOknoPobieraniaPublikacji(string sciezka)
        {
            Cursor.Current = Cursors.WaitCursor;
            ZamknijPublikacje(false, null);
            var z = new EWydanie.Okna.OknoListaPublikacji(sciezka, this);
            z.ShowDialog();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// When called off the UI thread, it posts itself back through this form's Invoke and then
        /// closes the form on the UI thread.
        /// </summary>
        private void ZamknijOkno(Form form)
        {
            if (form.InvokeRequired)
            {
                this.Invoke(new Action<Form>(this.ZamknijOkno), form);
            }
            else
            {
                form.Close();
            }
        }

        /// <summary>
        /// Unlike the path overload, it leaves the unpacked files in place.
        /// </summary>
        public void OtworzOknoPobieraniaPublikacji(Produkt produkt)
        {
            Cursor.Current = Cursors.WaitCursor;
            new EWydanie.Okna.OknoListaPublikacji(produkt, this).ShowDialog();
            Cursor.Current = Cursors.Default;
        }

        public void OtworzPublikacjeZKliknieciaWPlik(string sciezka)
        {
            Cursor.Current = Cursors.WaitCursor;
            OtworzPublikacjeZPlikuBezPromptow(sciezka);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// First reads the product XML from the file, using a password built from the prefix and
        /// KluczStart of freshly read activation data. If the product and its publication file
        /// exist, the book opens. Otherwise it reads the initiation product with another password,
        /// and the product is then read again from the location set for it. If that also fails, the
        /// shelf and the publication list appear. Nothing is shown if the initiation product is
        /// missing.
        /// </summary>
        private void OtworzPublikacjeZPlikuBezPromptow(string sciezka)
        {
            EWydanie.AktywacjaWebService.AktywacjaAplikacjiInfo info = new EWydanie.Aktywacja.AktywacjaAplikacji().PobierzInformacje(false);

            this.otwartyProdukt = (Produkt)Publikacja.PobierzDaneZTempa(sciezka, Ustawienia.PlikXmlProdukt, string.Concat(SzyfrowanieDeszyfrowanie.getPasswordPrzedrostek(), info.KluczStart), true);

            if (this.otwartyProdukt != null && Publikacja.JestPlikPublikacji(this.otwartyProdukt))
            {
                OtworzOknoKsiazka(this.otwartyProdukt);
            }
            else if (sciezka != null)
            {
                Produkt produktInicjacyjny = (Produkt)Publikacja.PobierzDaneZTempa(sciezka, Ustawienia.PlikXmlProduktInicjacyjny, SzyfrowanieDeszyfrowanie.getPasswordSzyfrowanie(), true);
                if (produktInicjacyjny != null)
                {
                    Mechanizmy.setSciezkaLokalizacjaPublikacji(produktInicjacyjny, Ustawienia.RozszerzenieSpakowanegoArchiwumInicjacyjnego);
                    // Reads from Ustawienia.sciezkaLokalizacjaPublikacji after
                    // setSciezkaLokalizacjaPublikacji has been given the initiation product.
                    this.otwartyProdukt = (Produkt)Publikacja.PobierzDaneZTempa(Ustawienia.sciezkaLokalizacjaPublikacji, Ustawienia.PlikXmlProdukt, string.Concat(SzyfrowanieDeszyfrowanie.getPasswordPrzedrostek(), info.KluczStart), true);

                    if (this.otwartyProdukt != null)
                    {
                        OtworzOknoKsiazka(this.otwartyProdukt);
                    }
                    else
                    {
                        // Avoids rebuilding the product shelf when it is already the active child.
                        if (!(this.ActiveMdiChild is OknoRegalProdukty))
                        {
                            PokazOknoRegalProdukty();
                        }
                        new EWydanie.Okna.OknoListaPublikacji(sciezka, this).ShowDialog();
                    }
                }
            }

            // Clears the pending path whatever the outcome, so a later menu Open shows the file
            // dialog.
            this.sciezkaPliku = null;
        }

        /// <summary>
        /// Deletes the unpacked files on every call. With pokazRegal it also closes all children,
        /// ignoring errors, and shows the shelf: the product shelf when produkt is null, otherwise
        /// the shelf for that product's parent id, year and type.
        /// </summary>
        public void ZamknijPublikacje(bool pokazRegal, Produkt produkt)
        {
            Mechanizmy.PlikiTymczasoweUsun(Ustawienia.sciezkaWypakowanaPublikacja);

            if (!pokazRegal)
            {
                return;
            }

            try
            {
                Form[] _child = MdiChildren;
                for (int i = 0; i < _child.Length; i++)
                {
                    _child[i].Close();
                }
            }
            catch
            {
            }

            if (produkt == null)
            {
                PokazOknoRegalProdukty();
            }
            else
            {
                PokazOknoRegal(produkt.IdProduktRodzic, produkt.Rok, produkt.IdTyp);
            }
        }

        /// <summary>
        /// Callable from any thread: off the UI thread it calls itself again through Invoke, and on
        /// the UI thread it shows the shelf. The okno argument is only passed along, and errors are
        /// shown as a message.
        /// </summary>
        public void pokazOknoRegalProduktyInvoke(OknoGlowne okno)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<OknoGlowne>(this.pokazOknoRegalProduktyInvoke), okno);
                }
                else
                {
                    PokazOknoRegalProdukty();
                }
            }
            catch (Exception ex)
            {
                MyInfoDialog.MyError.Pokaz("", ex.Message, "");
            }
        }

        /// <summary>
        /// Closes every child first, so only the product shelf remains. It is shown minimized and
        /// then maximized, like the book window.
        /// </summary>
        private void PokazOknoRegalProdukty()
        {
            Form[] _child = this.MdiChildren;
            for (int i = 0; i < _child.Length; i++)
            {
                _child[i].Close();
            }

            this.Cursor = Cursors.WaitCursor;

            OknoRegalProdukty x = new OknoRegalProdukty();
            x.WindowState = FormWindowState.Minimized;
            x.MdiParent = this;
            x.Show();
            x.TopMost = true;
            x.WindowState = FormWindowState.Maximized;

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Does not close other children itself; ZamknijPublikacje closes them before calling it.
        /// </summary>
        private void PokazOknoRegal(int idProduktRodzic, int rok, int idTyp)
        {
            this.Cursor = Cursors.WaitCursor;
            OknoRegal x = new OknoRegal(idProduktRodzic, rok, idTyp)
            {
                WindowState = FormWindowState.Minimized,
                MdiParent = this
            };
            x.Show();
            x.TopMost = true;
            x.WindowState = FormWindowState.Maximized;
            this.Cursor = Cursors.Default;
        }
        #endregion

        #region Zdarzenia Menu Gorne
        private void menuGorne_OnClickButtonOtworz(object sender, EventArgs e)
        {
            OtworzPublikacjeZPliku();
        }

        /// <summary>
        /// A non-empty pending path is opened without a dialog; otherwise the user picks a file.
        /// Cancelling returns early, and the finally block resets the cursor. Any error is shown
        /// and the main window is closed, which goes through FormClosing and its question.
        /// </summary>
        public void OtworzPublikacjeZPliku()
        {
            bool flaga = false;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                if (!string.IsNullOrEmpty(this.sciezkaPliku))
                {
                    flaga = true;
                }
                else
                {
                    using (OpenFileDialog dialogOtworz = new OpenFileDialog())
                    {
                        dialogOtworz.Filter = string.Concat(new string[]
                        {
                            Ustawienia.RozszerzenieSpakowanegoArchiwumOpis,
                            "",
                            Ustawienia.RozszerzenieSpakowanegoArchiwum,
                            "",
                            Ustawienia.RozszerzenieSpakowanegoArchiwum
                        });

                        if (dialogOtworz.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(dialogOtworz.FileName))
                        {
                            flaga = true;
                            this.sciezkaPliku = dialogOtworz.FileName;
                        }
                    }
                }

                if (!flaga)
                {
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;
                this.OtworzPublikacjeZPlikuBezPromptow(this.sciezkaPliku);
                Cursor.Current = Cursors.Default;
            }
            catch (ArgumentException aex)
            {
                MyInfoDialog.MyError.Pokaz(aex.Message);
                Close();
            }
            catch (Exception ex)
            {
                MyInfoDialog.MyError.Pokaz("", ex.Message, "");
                Close();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Acts only when a book window is active, and returns to the shelf for that book's
        /// product.
        /// </summary>
        private void menuGorne_OnClickButtonZamknij(object sender, EventArgs e)
        {
            if (this.ActiveMdiChild is OknoKsiazka)
            {
                Produkt pr = ((OknoKsiazka)this.ActiveMdiChild).Produkt;
                this.ZamknijPublikacje(true, pr);
            }
        }

        private void OknoGlowne_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        #endregion

        #region Przy zamykaniu Okna
        /// <summary>
        /// Order matters. The flag makes FormClosing return without a question, Close and Exit end
        /// the message loop, and the one-second wait times out because this process is still
        /// running. A new instance is then started and Kill ends this process, so no code after it
        /// runs.
        /// </summary>
        public void RestartujAplikacje()
        {
            trwaRestart = true;
            Close();
            Application.Exit();
            Process.GetProcessById(Process.GetCurrentProcess().Id).WaitForExit(1000);
            Process.Start(Application.ExecutablePath);
            Process.GetCurrentProcess().Kill();
        }

        /// <summary>
        /// A restart skips everything except the finally block. A close with
        /// niePytajPrzyZamykaniuOkna set only deletes files. Otherwise the user is asked: No
        /// cancels, anything else deletes the files. The session factory is closed in every path
        /// that is not cancelled, restart included.
        /// </summary>
        private void OknoGlowne_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (this.trwaRestart)
                {
                    return;
                }

                if (this.niePytajPrzyZamykaniuOkna)
                {
                    Mechanizmy.PlikiTymczasoweUsun(Ustawienia.sciezkaWypakowanaPublikacja);
                    return;
                }

                if (MyInfoDialog.MyPytanie.Pokaz(TekstyProject.NapisyPytania.PotwierdzenieZamknieciaProgramu, false) == DialogResult.No)
                {
                    e.Cancel = true;
                }

                if (!e.Cancel)
                {
                    Mechanizmy.PlikiTymczasoweUsun(Ustawienia.sciezkaWypakowanaPublikacja);
                }
            }
            finally
            {
                if (!e.Cancel)
                {
                    NHibernateSessionManager.Instance.CloseSessionFactory();
                }
            }
        }
        #endregion

        #region Przyciski Menu Gorne
        private void PokazInformacjeOLicencji()
        {
            PokazOknoAktywacjaInformacja();
        }

        private void menuGorne_OnClickButtonDrukuj(object sender, EventArgs e)
        {
            DrukujStrone();
        }

        /// <summary>
        /// Printing works only when a page window is active; otherwise nothing happens.
        /// </summary>
        private void DrukujStrone()
        {
            if (this.ActiveMdiChild is OknoStrona)
            {
                ((OknoStrona)this.ActiveMdiChild).DrukujPojedynczaStrone();
            }
        }

        #region UstawianieLicencji
        /// <summary>
        /// The silent mode skips the registry-rights check. The process restarts only when
        /// Deaktywuj reports success.
        /// </summary>
        internal void ZwolnijLicencje(bool trybCichy)
        {
            if (!trybCichy && !EWydanie.Rejestr.ObslugaRejestru.CzySaPrawaDoRejestru())
            {
                MyInfoDialog.MyError.Pokaz(
                    EWydanie.Teksty.Bledy.Aktywacja.AktywacjaRejestrBrakUprawnienAdministratora
                );
                return;
            }

            if (new EWydanie.Aktywacja.AktywacjaAplikacji().Deaktywuj(trybCichy))
            {
                RestartujAplikacje();
            }
        }

        /// <summary>
        /// Does not check registry rights, and restarts only when DeaktywujPoCichu returns true.
        /// </summary>
        internal void SprawdzLicencjeIRestartuj()
        {
            var a = new EWydanie.Aktywacja.AktywacjaAplikacji();
            if (a.DeaktywujPoCichu())
            {
                RestartujAplikacje();
            }
        }
        #endregion

        #region zdarzenia przycisków MenuGorne
        private void menuGorne_OnClickButtonZamknijStrone(object sender, EventArgs e)
        {
            ZamknijStrone();
        }

        /// <summary>
        /// Closing and disposing the page window makes another child active. If that child is a
        /// book, it is maximized, brought to the top and its menu restored. Example: a page opened
        /// over a book returns to that book.
        /// </summary>
        private void ZamknijStrone()
        {
            if (this.ActiveMdiChild is OknoStrona)
            {
                OknoStrona s = (OknoStrona)this.ActiveMdiChild;
                s.Close();
                s.Dispose();
            }

            if (!(this.ActiveMdiChild is OknoKsiazka))
            {
                return;
            }

            OknoKsiazka x = (OknoKsiazka)this.ActiveMdiChild;
            x.WindowState = FormWindowState.Maximized;
            x.TopMost = true;
            this.UstawMenu(x.Name);
        }

        private void menuGorne_OnClickButtonIdzDoStrony(object sender, EventArgs e)
        {
            IdzDoStrony();
        }

        /// <summary>
        /// The page window is checked first. If the dialog leaves the page active, the book check
        /// below fails and nothing more happens.
        /// </summary>
        private void IdzDoStrony()
        {
            if (this.ActiveMdiChild is OknoStrona)
            {
                OknoStrona s = (OknoStrona)this.ActiveMdiChild;
                var oknoIdzDoStrony = new EWydanie.Okna.OknoIdzDoStrony(s.Produkt, s, s.Strona);
                if (oknoIdzDoStrony.ShowDialog() == DialogResult.OK)
                {
                    this.DialogResult = DialogResult.OK;
                }
            }

            if (!(this.ActiveMdiChild is OknoKsiazka))
            {
                return;
            }

            OknoKsiazka k = (OknoKsiazka)this.ActiveMdiChild;
            // Same dialog for a book window, starting from the book's current page.
            var xavx6 = new EWydanie.Okna.OknoIdzDoStrony(k.Produkt, k, k.Strona);
            if (xavx6.ShowDialog() == DialogResult.OK)
            {
                this.DialogResult = DialogResult.OK;
            }
        }
        #endregion

        private void menuGorne_OnClickButtonRegal(object sender, EventArgs e)
        {
            // Closing the active child here is repeated by PokazOknoRegalProdukty, which closes
            // all remaining children.
            if (this.ActiveMdiChild != null)
            {
                this.ActiveMdiChild.Close();
            }
            this.PokazOknoRegalProdukty();
        }

        private void menuGorne_OnClickButtonZamknijProgram(object sender, EventArgs e)
        {
            // Temporary files are deleted before the closing question, so they are gone even if
            // the user then cancels.
            this.ZamknijPublikacje(false, null);
            this.Close();
        }

        private void menuGorne_OnClickButtonInformacjeOProgramie(object sender, EventArgs e)
        {
            new EWydanie.Okna.Aktywacja.OknoAbout().ShowDialog();
        }

        private void menuGorne_OnClickButtonUstawieniaProgramu(object sender, EventArgs e)
        {
            new EWydanie.Okna.OknoOpcje(this)
            {
                Owner = this
            }.Show();
        }

        #region okno Aktualizacji
        private void menuGorne_OnClickButtonAktualizacja(object sender, EventArgs e)
        {
            new EWydanie.Okna.OknoAktualizacjaAplikacji(this).ShowDialog();
        }
        #endregion

        #region Licencja
        private void menuGorne_OnClickButtonInformacjaOLicencji(object sender, EventArgs e)
        {
            PokazInformacjeOLicencji();
        }

        private void menuGorne_OnClickButtonAktywacjaLicencji(object sender, EventArgs e)
        {
            // Only state NOWA opens activation; any other state gets an information box.
            if (this.aktywacjaInfo.StanAktywacji == EWydanie.Enums.StanAktywacji.NOWA)
            {
                OknoAktywacjaAplikacjiPokaz(EWydanie.Enums.TrybOknoAktywacja.REJESTRACJA_I_AKTYWACJA);
            }
            else
            {
                MyInfoDialog.MyInformacja.Pokaz("");
            }
        }

        private void menuGorne_OnClickButtonTrescLicencji(object sender, EventArgs e)
        {
            new EWydanie.Okna.Aktywacja.OknoLicencja(false).ShowDialog();
        }

        private void menuGorne_OnClickButtonZwolnijLicencje(object sender, EventArgs e)
        {
            // This handler already runs on the UI thread, so Invoke calls ZwolnijLicencje directly
            // and waits for it. False here means the rights check is performed.
            this.Invoke(new DelegateZwolnijLicencje(this.ZwolnijLicencje), false);
        }
        #endregion

        #region Pomoc
        private void menuGorne_OnClickButtonZamowPrenumerate(object sender, EventArgs e)
        {
            Mechanizmy.PrzejdzDoStronyWWW(Ustawienia.LinkSklep);
        }

        private void menuGorne_OnClickButtonWrocNaDrugiRegal(object sender, EventArgs e)
        {
            WrocNaDrugiRegal();
        }

        /// <summary>
        /// From a book it returns to that product's shelf. The second test then sees the shelf as
        /// the active child, so only one branch acts. From a page it closes all children before
        /// showing the shelf.
        /// </summary>
        private void WrocNaDrugiRegal()
        {
            Produkt produkt = null;

            if (this.ActiveMdiChild is OknoKsiazka)
            {
                produkt = ((OknoKsiazka)this.ActiveMdiChild).Produkt;
                this.ZamknijPublikacje(true, produkt);
            }

            if (this.ActiveMdiChild is OknoStrona)
            {
                produkt = ((OknoStrona)this.ActiveMdiChild).Produkt;
                Form[] list = this.MdiChildren;
                for (int i = 0; i < list.Length; i++)
                {
                    list[i].Close();
                }
                this.ZamknijPublikacje(true, produkt);
            }
        }
        #endregion

        #region Strona
        private void menuGorne_OnClickButtonWrocNaPierwszyRegal(object sender, EventArgs e)
        {
            WrocNaPierwszyRegal();
        }

        /// <summary>
        /// The flag is set only for the duration of ZamknijPublikacje, then the update check is
        /// requested again; it does nothing once a result has arrived.
        /// </summary>
        private void WrocNaPierwszyRegal()
        {
            if (kliknietoPowrotNaRegalPierwszy)
            {
                return;
            }

            kliknietoPowrotNaRegalPierwszy = true;
            ZamknijPublikacje(true, null);
            kliknietoPowrotNaRegalPierwszy = false;
            SprawdzAktualizacje();
        }
        #endregion

        #region Zdarzenia Menu Gorne Prawe
        private void menuGorne_OnClickButtonOnlineCzk(object sender, EventArgs e)
        {
            Mechanizmy.PrzejdzDoStronyWWW(Ustawienia.LinkCzasopismaKsiegowych);
        }

        private void menuGorne_OnClickButtonOnlineGp(object sender, EventArgs e)
        {
            Mechanizmy.PrzejdzDoStronyWWW(Ustawienia.LinkGazetaPodatkowa);
        }

        private void menuGorne_OnClickButtonOnlineSgk(object sender, EventArgs e)
        {
            Mechanizmy.PrzejdzDoStronyWWW(Ustawienia.LinkSgk);
        }
        #endregion

        #region Przyciski Rozmiarow x3
        /// <summary>
        /// Has no effect unless the active child is a page window.
        /// </summary>
        private void UstawWymiaryStrony(EWydanieTypyWyliczeniowe.TrybOknaStrona tryb)
        {
            OknoStrona o = this.ActiveMdiChild as OknoStrona;
            if (o != null)
            {
                o.UstawWymiaryPublic(tryb);
            }
        }

        private void menuGorne_OnClickButtonDopasujDoSzerokosci(object sender, EventArgs e)
        {
            UstawWymiaryStrony(EWydanieTypyWyliczeniowe.TrybOknaStrona.TRYB_WYSWEITLANIA_DOPASOWANA_SZEROKOSC);
        }

        private void menuGorne_OnClickButtonDopasujDoWysokosci(object sender, EventArgs e)
        {
            UstawWymiaryStrony(EWydanieTypyWyliczeniowe.TrybOknaStrona.TRYB_WYSWEITLANIA_DOPASOWANA_WYSOKOSC);
        }

        private void menuGorne_OnClickButtonPelnyEkran(object sender, EventArgs e)
        {
            UstawWymiaryStrony(EWydanieTypyWyliczeniowe.TrybOknaStrona.TRYB_WYSWEITLANIA_DOPASOWANA_BRAK);
        }

        private void menuGorne_OnClickButtonPomniejsz(object sender, EventArgs e)
        {
            UstawWymiaryStrony(EWydanieTypyWyliczeniowe.TrybOknaStrona.TRYB_POMNIEJSZENIE);
        }

        private void menuGorne_OnClickButtonPowieksz(object sender, EventArgs e)
        {
            UstawWymiaryStrony(EWydanieTypyWyliczeniowe.TrybOknaStrona.TRYB_POWIEKSZENIE);
        }
        #endregion

        #region Key
        /// <summary>
        /// Any Ctrl combination returns after the switch, handled or not, so Ctrl+Escape does
        /// nothing. Ctrl+F fits the page to neither side, Ctrl+G goes to a page, Ctrl+H fits to
        /// height, Ctrl+P prints and Ctrl+W fits to width. Escape steps back one level: from a
        /// page, from a book to its shelf, and from a product's shelf to the product shelf. The
        /// product shelf itself does not react.
        /// </summary>
        private void OknoGlowne_KeyDown(object sender, KeyEventArgs e)
        {
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.F:
                        UstawWymiaryStrony(EWydanieTypyWyliczeniowe.TrybOknaStrona.TRYB_WYSWEITLANIA_DOPASOWANA_BRAK);
                        e.Handled = true;
                        break;
                    case Keys.G:
                        IdzDoStrony();
                        e.Handled = true;
                        break;
                    case Keys.H:
                        UstawWymiaryStrony(EWydanieTypyWyliczeniowe.TrybOknaStrona.TRYB_WYSWEITLANIA_DOPASOWANA_WYSOKOSC);
                        e.Handled = true;
                        break;
                    case Keys.P:
                        DrukujStrone();
                        e.Handled = true;
                        break;
                    case Keys.W:
                        UstawWymiaryStrony(EWydanieTypyWyliczeniowe.TrybOknaStrona.TRYB_WYSWEITLANIA_DOPASOWANA_SZEROKOSC);
                        e.Handled = true;
                        break;
                }
                return;
            }

            if (e.KeyCode != Keys.Escape || this.ActiveMdiChild == null)
            {
                return;
            }

            if (this.ActiveMdiChild is OknoStrona)
            {
                ZamknijStrone();
                e.Handled = true;
            }
            else if (this.ActiveMdiChild is OknoKsiazka)
            {
                WrocNaDrugiRegal();
                e.Handled = true;
            }
            else if (this.ActiveMdiChild is OknoRegal)
            {
                WrocNaPierwszyRegal();
                e.Handled = true;
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Disposes the designer component container, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Generated Code
        /// <summary>
        /// Designer setup: it creates the worker and the top menu and wires their events. It also
        /// sets up the MDI host with key preview and starts the form minimized. The icon loaded
        /// here is replaced in the constructor by AppIcon.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OknoGlowne));
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.menuGorne2 = new MenuGorne();
            this.SuspendLayout();
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // menuGorne2
            // 
            this.menuGorne2.AutoSize = true;
            this.menuGorne2.Dock = System.Windows.Forms.DockStyle.Top;
            this.menuGorne2.Location = new System.Drawing.Point(0, 0);
            this.menuGorne2.Margin = new System.Windows.Forms.Padding(5);
            this.menuGorne2.Name = "menuGorne2";
            this.menuGorne2.Size = new System.Drawing.Size(1599, 54);
            this.menuGorne2.TabIndex = 1;
            this.menuGorne2.OnClickButtonOtworz += new System.EventHandler(this.menuGorne_OnClickButtonOtworz);
            this.menuGorne2.OnClickButtonZamknij += new System.EventHandler(this.menuGorne_OnClickButtonZamknij);
            this.menuGorne2.OnClickButtonDrukuj += new System.EventHandler(this.menuGorne_OnClickButtonDrukuj);
            this.menuGorne2.OnClickButtonWrocNaDrugiRegal += new System.EventHandler(this.menuGorne_OnClickButtonWrocNaDrugiRegal);
            this.menuGorne2.OnClickButtonZamknijStrone += new System.EventHandler(this.menuGorne_OnClickButtonZamknijStrone);
            this.menuGorne2.OnClickButtonIdzDoStrony += new System.EventHandler(this.menuGorne_OnClickButtonIdzDoStrony);
            this.menuGorne2.OnClickButtonZamknijProgram += new System.EventHandler(this.menuGorne_OnClickButtonZamknijProgram);
            this.menuGorne2.OnClickButtonInformacjeOProgramie += new System.EventHandler(this.menuGorne_OnClickButtonInformacjeOProgramie);
            this.menuGorne2.OnClickButtonUstawieniaProgramu += new System.EventHandler(this.menuGorne_OnClickButtonUstawieniaProgramu);
            this.menuGorne2.OnClickButtonTrescLicencji += new System.EventHandler(this.menuGorne_OnClickButtonTrescLicencji);
            this.menuGorne2.OnClickButtonZwolnijLicencje += new System.EventHandler(this.menuGorne_OnClickButtonZwolnijLicencje);
            this.menuGorne2.OnClickButtonInformacjaOLicencji += new System.EventHandler(this.menuGorne_OnClickButtonInformacjaOLicencji);
            this.menuGorne2.OnClickButtonAktywacjaLicencji += new System.EventHandler(this.menuGorne_OnClickButtonAktywacjaLicencji);
            this.menuGorne2.OnClickButtonAktualizacja += new System.EventHandler(this.menuGorne_OnClickButtonAktualizacja);
            this.menuGorne2.OnClickButtonZamowPrenumerate += new System.EventHandler(this.menuGorne_OnClickButtonZamowPrenumerate);
            this.menuGorne2.OnClickButtonWrocNaPierwszyRegal += new System.EventHandler(this.menuGorne_OnClickButtonWrocNaPierwszyRegal);
            this.menuGorne2.OnClickButtonOnlieSgk += new System.EventHandler(this.menuGorne_OnClickButtonOnlineSgk);
            this.menuGorne2.OnClickButtonOnlieCzk += new System.EventHandler(this.menuGorne_OnClickButtonOnlineCzk);
            this.menuGorne2.OnClickButtonOnlieGp += new System.EventHandler(this.menuGorne_OnClickButtonOnlineGp);
            this.menuGorne2.OnClickButtonDopasujDoSzerokosci += new System.EventHandler(this.menuGorne_OnClickButtonDopasujDoSzerokosci);
            this.menuGorne2.OnClickButtonDopasujDoWysokosci += new System.EventHandler(this.menuGorne_OnClickButtonDopasujDoWysokosci);
            this.menuGorne2.OnClickButtonPelnyEkran += new System.EventHandler(this.menuGorne_OnClickButtonPelnyEkran);
            this.menuGorne2.OnClickButtonPommniejsz += new System.EventHandler(this.menuGorne_OnClickButtonPomniejsz);
            this.menuGorne2.OnClickButtonPowieksz += new System.EventHandler(this.menuGorne_OnClickButtonPowieksz);
            // 
            // OknoGlowne
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.ClientSize = new System.Drawing.Size(1599, 897);
            this.Controls.Add(this.menuGorne2);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = System.Windows.Forms.ImeMode.On;
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(1359, 934);
            this.Name = "OknoGlowne";
            this.Text = "eLegislacja";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OknoGlowne_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OknoGlowne_FormClosed);
            this.Load += new System.EventHandler(this.OknoGlowne_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OknoGlowne_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
