/*
 * Drives the application's main window inside a separate AppDomain and checks, as text, what it
 * showed. Each fact calls a method of the nested Program class through a proxy made by WDomenie.
 * The class fixture shares one Program across several facts, while facts that need their own
 * database or configuration build one and call Zamknij in finally. Program methods build the
 * window with BezStartu and trigger a menu item or action through Kliknij or a direct call. Every
 * modal window is answered through Odpowiadaj, whose log of answered windows, joined with " | ",
 * is what the facts compare.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EWydanie.Aktywacja;
using EWydanie.Okna;
using EWydanie.Okna.Aktywacja;
using EWydanie.Rejestr;
using EWydanieBaza.Entities;
using EWydanieUstawienia;
using TekstyProject;
using Bledy = TekstyProject.Bledy;
using Klasy;
using Xunit;
using Klucze = EWydanie.Rejestr.Klucze;

namespace EWydanie.Tests
{
    /// <summary>J1, J12, J13, J20-J22 in a domain never unloaded (that aborts Mono after Windows Forms). J23 in a process of its own.</summary>
    [Collection("Rejestr")]
    public class OknoGlowneTests : IClassFixture<OknoGlowneTests.Domena>
    {
        /// <summary>
        /// Name of the configuration file, in the test base directory, that WDomenie gives the new
        /// domain; facts that talk to a server pass the file UruchomSerwer returns instead.
        /// </summary>
        private const string Konfiguracja = "EWydanie.exe.config";
        private readonly Program _program;

        /// <summary>
        /// xUnit builds one Domena per test class and passes that instance to every fact, so facts
        /// using _program share its registry state and library folder.
        /// </summary>
        public OknoGlowneTests(Domena domena) { _program = domena.Program; }

        public class Domena : IDisposable
        {
            /// <summary>
            /// The field holds a proxy into the new domain, so every call on it runs there.
            /// </summary>
            public readonly Program Program = WDomenie<Program>(Konfiguracja);
            /// <summary>
            /// Runs once after the class's last fact and restores what the shared Program changed.
            /// </summary>
            public void Dispose() { Program.Zamknij(); }
        }

        /// <summary>A new temporary folder name without digits: with the stand-in hidden strings the database path replaces "766".</summary>
        internal static string NowyKatalog(string nazwa)
        {
            // Each hex character of the Guid becomes 'a' plus its character code modulo 16: '0'
            // (48) gives 'a', '9' (57) gives 'j', 'a' (97) gives 'b', 'f' (102) gives 'g'. The
            // 32-letter suffix therefore holds no digits. The mapping is not one-to-one, since '1'
            // and 'a' both give 'b'.
            return Path.Combine(Path.GetTempPath(), nazwa + "-" + new string(Guid.NewGuid().ToString("N").Select(z => (char)('a' + z % 16)).ToArray()));
        }

        internal static T WDomenie<T>(string konfiguracja)
        {
            // The new domain shares this domain's base directory, so it loads the same assemblies,
            // but it reads its own configuration file; it is named after T.
            var domena = AppDomain.CreateDomain(typeof(T).FullName, null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, konfiguracja) });
            // Program derives from MarshalByRefObject, so the object stays in the new domain and
            // the caller receives a proxy.
            return (T)domena.CreateInstanceAndUnwrap(typeof(T).Assembly.FullName, typeof(T).FullName);
        }

        [Fact]
        public void StartBezLicencjiPokazujeAktywacjeAJejAnulowanieZamykaProgram()
        {
            // Its own domain: closing the program closes the domain's database.
            var program = WDomenie<Program>(Konfiguracja);
            try
            {
                // Expected: the activation window shown after the splash closed, then the close
                // question answered Yes, then no window while the main window closes itself, the
                // window disposed and the database file present.
                Assert.Equal("OknoAktywacja True | OknoKomunikatu Pytanie " + Tresci.PytanieZamknacEWydanie + " | True True True", program.Start());
            }
            finally
            {
                // Disposes this domain's forms and closes its session factory; the domain itself
                // stays loaded.
                program.Zamknij();
            }
        }

        [Fact]
        public void ZmianaKataloguPublikacjiNaSciezkeSpozaWzorcaJestOdrzucana()
        {
            // With no argument Opcje tries _biblioteka + "-nowa": the folder box first showed the
            // current library, one error box is answered, no folder is created and the options
            // window stays visible.
            Assert.Equal("True | OknoKomunikatu Błąd " + Bledy.Inne.TytulSciezkaKopiowaniaMusiBycOstatniScieznia + " | False True", _program.Opcje());
            // A relative path has no drive to check the free space on: the same error, no crash.
            Assert.Equal("True | OknoKomunikatu Błąd " + Bledy.Inne.TytulSciezkaKopiowaniaMusiBycOstatniScieznia + " | OknoKomunikatu Błąd "
                + Bledy.Inne.TytulSciezkaKopiowaniaMusiBycOstatniScieznia + " | False True", _program.Opcje("biblioteka-nowa"));
        }

        [Fact]
        public void SprawdzenieAktualizacjiBezAdresuKonczySieBledemPolaczenia()
        {
            // Aktualizacja returns the information label's text read when the update window was
            // cancelled.
            Assert.Equal(Bledy.Inne.BladPolaczenieInternetoweOgolny, _program.Aktualizacja());
        }

        [Fact]
        public void OknoOProgramiePokazujeWersjeProgramuIZamykaSie()
        {
            // The e-mail link with no mail client here shows an error.
            Assert.Equal("OknoKomunikatu Błąd " + Bledy.Inne.BladOtwarciaAdresu + "kontakt@wydawca.example | OknoAbout O programie | Wersja 1.1.0.2", _program.OProgramie());
        }

        [Fact]
        public void LinkDoSklepuBezPolaczeniaPokazujeBlad()
        {
            // Menu answers every modal window with OK; the log entry is the window type, its title
            // and its text box text.
            Assert.Equal("OknoKomunikatu Błąd połączenia " + Bledy.Inne.BladPolaczenieInternetowe, _program.Menu("buttonZamowPrenumerate", DialogResult.OK));
        }

        [Fact]
        public void InformacjaOLicencjiPokazujeZapisaneDane()
        {
            // The three parts are the key field, the name field and whether the validity field
            // ends with the stored date.
            Assert.Equal("klucz |  Kowalski | True", _program.InformacjaOLicencji());
        }

        [Fact]
        public void ZwolnienieLicencjiOdrzuconePrzezSerwerPytaOUsuniecieDanychLokalnych()
        {
            // A fresh random folder for the server's data; konfiguracja is declared alongside so
            // it can receive the configuration path from UruchomSerwer.
            string katalog = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName, konfiguracja;
            // Starts the server process over katalog; the domain below is built from the
            // configuration it yields, so the release request goes to this server.
            var serwer = SerwerTests.UruchomSerwer(katalog, out konfiguracja);
            var program = WDomenie<Program>(konfiguracja);
            try
            {
                // Three windows in order: the release question (Yes), the server's refusal (No,
                // which only closes it) and the question about removing local data anyway (No).
                // The log is followed by the key still stored and the main window still visible.
                Assert.Equal("OknoKomunikatu Pytanie " + Teksty.Pytania.Aktywacja.PytanieZwalnianieLicencji + " | OknoKomunikatu Błąd Serwer zastępczy nie aktywuje programu. | OknoKomunikatu Pytanie "
                    + Teksty.Pytania.Aktywacja.PytanieUsunDaneAktywacyjneMimoBledu + " | klucz True", program.ZwolnijLicencje());
            }
            finally
            {
                // The program domain is closed first, and the server is awaited after Kill so the
                // process has ended before its folder is deleted.
                program.Zamknij();
                serwer.Kill();
                serwer.WaitForExit();
                Directory.Delete(katalog, true);
            }
        }

        [Fact]
        public void ZamkniecieProgramuPytaIUsuwaWypakowanaPublikacje()
        {
            // Yes to the close confirmation; the window must then be disposed and the unpacked
            // folder gone.
            Assert.Equal("OknoKomunikatu Pytanie " + NapisyPytania.PotwierdzenieZamknieciaProgramu + " True False", _program.Zamkniecie());
        }

        [Fact]
        public void RestartUruchamiaProgramPonownieIKonczyBiezacy()
        {
            // File the launched program writes process ids into, passed through RESTART_PLIK; it
            // does not exist yet.
            string plik = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // Restart.exe runs under mono as a separate process, so its exit does not end the test
            // runner; UseShellExecute must be false for EnvironmentVariables to apply.
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Restart.exe") + "\"") { UseShellExecute = false };
            start.EnvironmentVariables["RESTART_PLIK"] = plik;
            Process pierwszy = Process.Start(start);
            string[] id = { };
            try
            {
                // Polls up to 300 times with a 100 ms sleep after each read, about 30 seconds,
                // until the file holds two space-separated ids. A file with one id keeps the loop
                // going, and a missing file keeps the last value.
                for (int i = 0; i < 300 && id.Length < 2; i++, Thread.Sleep(100))
                    id = File.Exists(plik) ? File.ReadAllText(plik).Split(' ') : id;
                // The first process must end on its own within 5 seconds.
                Assert.True(pierwszy.WaitForExit(5000));
                // Exactly two ids: the first is the process started here, and the second must
                // differ, so another process wrote it.
                Assert.Equal(2, id.Length);
                Assert.Equal(pierwszy.Id.ToString(), id[0]);
                Assert.NotEqual(id[0], id[1]);
            }
            finally
            {
                // Kills the first process only if it is still running; the file and the folder
                // plik + ".d" are removed whether or not the asserts passed.
                if (!pierwszy.HasExited)
                    pierwszy.Kill();
                File.Delete(plik);
                if (Directory.Exists(plik + ".d"))
                    Directory.Delete(plik + ".d", true);
            }
        }

        /// <summary>The calls, made in the domain; Zamknij puts back the registry values they write.</summary>
        public class Program : MarshalByRefObject
        {
            /// <summary>
            /// Registry values the calls below write; they are read when Program is built and
            /// restored by index in Zamknij.
            /// </summary>
            private static readonly KluczLokalizacja[] Zapisywane = { Klucze.Machine.LicznikUruchomien, Klucze.Machine.OstatniaWeryfikacjaPrawidlowa, Klucze.User.SprawdzajAutomatyczniePoUruchomieniu };
            // Closed at once: on Mono a key left open keeps the domain's own copy of its values, which a later write there saves over the others'.
            private readonly object[] _rejestr = Zapisywane.Select(k => { using (var r = k.SciezkaLokalizacja.KluczGlowny.OpenSubKey(k.SciezkaLokalizacja.Sciezka)) return r?.GetValue(k.Klucz); }).ToArray();
            /// <summary>
            /// This Program's library folder; BezStartu points LokalizacjaPublikacji at it, and
            /// Zamknij deletes it.
            /// </summary>
            private readonly string _biblioteka = NowyKatalog("ewydanie-okno");

            /// <summary>
            /// Runs inside the new domain and copies the endpoint address the generated client was
            /// configured with into the serviceUrl setting.
            /// </summary>
            public Program()
            {
                // Mono reads settings from the EWydanie.exe.config beside the program, not the domain's.
                using (var port = new EWydanieWebService.NordazoEWydaniePortTypeClient())
                    Properties.Settings.Default["serviceUrl"] = port.Endpoint.Address.Uri.AbsoluteUri;
            }

            /// <summary>Calls while a timer (ticking in modal loops) answers modal windows (None: not yet); returns what they showed.</summary>
            internal static string Odpowiadaj(Func<Form, DialogResult> odpowiedz, Action wywolanie)
            {
                // Log of answered windows, in the order their answers were given.
                var pokazane = new List<string>();
                // Answered forms close only later through BeginInvoke, so without this set a
                // following tick could find one still open and answer it twice.
                var odpowiedziane = new HashSet<Form>();
                // A Windows Forms timer ticks through the thread's message loop, including the
                // nested loop of ShowDialog, so it fires while wywolanie is blocked in a modal
                // window. If wywolanie neither shows a modal window nor pumps messages, no tick
                // runs.
                using (var zegar = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    zegar.Tick += (s, e) =>
                    {
                        // ToArray snapshots the open modal forms, so changes to
                        // Application.OpenForms during the loop do not break it.
                        foreach (Form okno in Application.OpenForms.Cast<Form>().Where(o => o.Modal && !odpowiedziane.Contains(o)).ToArray())
                        {
                            DialogResult wynik = odpowiedz(okno);
                            // None leaves the window unanswered and unlogged, and odpowiedz is
                            // asked again 100 ms later; callers use this to wait for a window to
                            // load or for its work to end.
                            if (wynik == DialogResult.None)
                                continue;
                            odpowiedziane.Add(okno);
                            // Entry: type name, window title, then the text of each TextBox
                            // directly in Controls, each after a space; e.g. "OknoKomunikatu Błąd
                            // <text>".
                            pokazane.Add(okno.GetType().Name + " " + okno.Text + string.Concat(okno.Controls.OfType<TextBox>().Select(t => " " + t.Text)));
                            // Setting DialogResult ends the form's ShowDialog; it is queued so the
                            // form closes after this handler returns.
                            okno.BeginInvoke(new Action(() => okno.DialogResult = wynik));
                        }
                    };
                    zegar.Start();
                    // The timer is disposed when wywolanie returns, so windows shown afterwards
                    // are not answered.
                    wywolanie();
                }
                // Empty when no window was answered.
                return string.Join(" | ", pokazane);
            }

            private static void Czekaj(Func<bool> warunek)
            {
                // Up to 1500 rounds with a 20 ms sleep, about 30 seconds plus message handling; on
                // timeout it returns silently and the caller sees the unfinished state.
                for (int i = 0; i < 1500 && !warunek(); i++)
                {
                    // Pumping messages lets ticks, queued BeginInvoke calls and window closes run
                    // while this thread waits.
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
            }

            /// <summary>The main window, by default without its start-up: the jobs begin behind the licence check.</summary>
            private OknoGlowne BezStartu(bool start = false)
            {
                var glowne = new OknoGlowne(null);
                // Set only after construction, since building the window sets the library path
                // from the user's configuration.
                Ustawienia.LokalizacjaPublikacji = Directory.CreateDirectory(_biblioteka).FullName;
                if (!start)
                    glowne.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), glowne, "OknoGlowne_Load");
                // Show is modeless, so the method returns with the window open; callers dispose it
                // with using.
                glowne.Show();
                return glowne;
            }

            internal static string Kliknij(OknoGlowne glowne, string pozycja, Func<Form, DialogResult> odpowiedz)
            {
                // Reads the private instance field of MenuGorne named pozycja from
                // glowne.menuGorne2 and passes its PerformClick as the call. A wrong name leaves
                // GetField null and throws NullReferenceException before any click.
                return Odpowiadaj(odpowiedz, ((ToolStripItem)typeof(MenuGorne).GetField(pozycja, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(glowne.menuGorne2)).PerformClick);
            }

            public string Menu(string pozycja, DialogResult odpowiedz)
            {
                // Every modal window gets the same answer; the window is disposed once the log is
                // built.
                using (var glowne = BezStartu())
                    return Kliknij(glowne, pozycja, o => odpowiedz);
            }

            /// <summary>The about window's version label, read once the window shows (after its Load); then its e-mail link is clicked.</summary>
            public string OProgramie()
            {
                // Both are captured by the answer function, which runs on each tick until the
                // About window is answered.
                string wersja = null;
                int link = 0;
                using (var glowne = BezStartu())
                    return Kliknij(glowne, "programSubMenuInformacjeOProgramie", o =>
                    {
                        if (!(o is OknoAbout))
                            return DialogResult.OK;
                        // Read on every tick; wersja is appended after Kliknij returns, because
                        // the left operand of + is evaluated first.
                        wersja = o.Controls.Find("etykietaWersja", true)[0].Text;
                        var kontakt = (LinkLabel)o.Controls.Find("linkKontakt", true)[0];
                        // link counts only ticks where the window is visible; the first such tick
                        // queues the link click and leaves link at 1.
                        if (o.Visible && link++ == 0)
                            o.BeginInvoke(new Action(() => typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                                .Invoke(kontakt, new object[] { new LinkLabelLinkClickedEventArgs(kontakt.Links[0]) })));
                        // The About window is cancelled from the second visible tick on, but only
                        // once no other modal window, such as the error box the link opened,
                        // remains. For example, tick 1 clicks, tick 2 still sees the error box and
                        // waits, and tick 3 cancels.
                        return link > 1 && !Application.OpenForms.OfType<Form>().Any(f => f.Modal && f != o) ? DialogResult.Cancel : DialogResult.None;
                    }) + " | " + wersja;
            }

            /// <summary>The real start: Load (splash, worker, database), then the worker's completion.</summary>
            public string Start()
            {
                // Assigned inside the call, then read by the second Odpowiadaj and the result.
                OknoGlowne glowne = null;
                string poPowitaniu = "";
                string pokazane = Odpowiadaj(o =>
                {
                    // Only the first activation window visit goes past this line; later visits
                    // cancel it, and any other window, such as the close question, gets Yes.
                    if (!(o is OknoAktywacja) || poPowitaniu != "")
                        return o is OknoAktywacja ? DialogResult.Cancel : DialogResult.Yes;
                    // Closing closes the database a thread of Load opens: wait for it.
                    EWydanieBaza.NHibernateSessionManager.Instance.ToString();
                    // Records whether the splash OknoStartowe had closed, as " True" or " False";
                    // being non-empty it also marks the first visit, so the next tick cancels the
                    // window.
                    poPowitaniu = " " + !Application.OpenForms.OfType<OknoStartowe>().Any();
                    return DialogResult.None;
                }, () =>
                {
                    // true keeps the real Load handler.
                    glowne = BezStartu(true);
                    // Waits until the window sets niePytajPrzyZamykaniuOkna and no activation
                    // window remains.
                    Czekaj(() => glowne.niePytajPrzyZamykaniuOkna && !Application.OpenForms.OfType<OknoAktywacja>().Any());
                });
                // The main window closes by itself, unasked.
                string przyZamknieciu = Odpowiadaj(o => DialogResult.Cancel, () => Czekaj(() => glowne.IsDisposed));
                // The activation window's own log entry is replaced by "OknoAktywacja" plus the
                // splash flag, keeping the log from its first " | ". With a single entry, IndexOf
                // gives -1 and Substring throws.
                return "OknoAktywacja" + poPowitaniu + pokazane.Substring(pokazane.IndexOf(" | ")) + " | "
                    + string.Join(" ", przyZamknieciu == "", glowne.IsDisposed, File.Exists(Ustawienia.PlikBazaEWydaniePelnaSciezka));
            }

            /// <summary>
            /// A null nowy means the path _biblioteka + "-nowa".
            /// </summary>
            public string Opcje(string nowy = null)
            {
                using (var glowne = BezStartu())
                {
                    // Cancel reaches modal windows only; the options window is looked up
                    // afterwards, and Single throws unless exactly one OknoOpcje is open.
                    Kliknij(glowne, "programSubMenuUstawienia", o => DialogResult.Cancel);
                    // A using declaration: the options window is disposed at the end of this
                    // block, before the main window.
                    using var opcje = Application.OpenForms.OfType<OknoOpcje>().Single();
                    var katalog = opcje.Controls.Find("tbKatalogPublikacji", true)[0];
                    // First part: whether the folder box shows the current library path.
                    string wynik = (katalog.Text == Ustawienia.LokalizacjaPublikacji) + " | ";
                    katalog.Text = nowy ?? _biblioteka + "-nowa";
                    // OK to every message box raised while the confirm button's handler runs.
                    wynik += Odpowiadaj(o => DialogResult.OK, ((Button)opcje.Controls.Find("btnZatwierdz", true)[0]).PerformClick) + " | ";
                    // Last parts: whether the entered folder exists now and whether the options
                    // window is still visible.
                    return wynik + string.Join(" ", Directory.Exists(katalog.Text), opcje.Visible);
                }
            }

            public string Aktualizacja()
            {
                string tekst = null;
                using (var glowne = BezStartu())
                    Kliknij(glowne, "buttonAktualizacja", o =>
                    {
                        // tekst ends as the label text of the last window asked; a window without
                        // labelInformacja sets it to null and is cancelled at once.
                        tekst = o.Controls.Find("labelInformacja", true).FirstOrDefault()?.Text;
                        // Answered only once the check has ended: before Load (the designer's text) or while it
                        // runs, closing would wait for the check thread, which waits for this thread.
                        return tekst == "labelInformacja" || tekst == Teksty.Informacje.Aktualizacja.InformacjaAktualizacjaTrwaSprawdzanieDostepnychAktualizacji ? DialogResult.None : DialogResult.Cancel;
                    });
                // The label text at the moment the window was cancelled.
                return tekst;
            }

            /// <summary>J15 over activation data with no stored digest (no key is made), removed after.</summary>
            public string InformacjaOLicencji()
            {
                // The key, name and date passed here are what the result is compared with;
                // PdcrK6fRkC in finally runs even if the window part throws.
                ObslugaRejestru.wRkaXFT992("klucz");
                ObslugaRejestru.xEcaF8O97R("Kowalski");
                ObslugaRejestru.mgFaEd9sHd(new DateTime(2030, 1, 2));
                try
                {
                    using (var glowne = BezStartu())
                    {
                        // Cancel reaches modal windows; the information window is read afterwards,
                        // and Single throws unless exactly one is open.
                        Kliknij(glowne, "subMenuInformacjaOLicencji", o => DialogResult.Cancel);
                        var okno = Application.OpenForms.OfType<OknoAktywacjaInformacja>().Single();
                        // Texts of the three fields, found by name anywhere in the window.
                        string[] pola = new[] { "textBoxKlucz", "textBoxImieNazwisko", "textBoxOkresWaznosci" }.Select(n => okno.Controls.Find(n, true)[0].Text).ToArray();
                        okno.Close();
                        // The date is formatted with FormatDatyInny, so the check follows whatever
                        // that format gives.
                        return string.Join(" | ", pola[0], pola[1], pola[2].EndsWith("do " + new DateTime(2030, 1, 2).ToString(Teksty.Informacje.Inne.FormatDatyInny)));
                    }
                }
                finally
                {
                    ObslugaRejestru.PdcrK6fRkC();
                }
            }

            /// <summary>J16 from the menu: Yes to the question, No to removing the data anyway (Yes would restart the process).</summary>
            public string ZwolnijLicencje()
            {
                // A stored key before the click; PdcrK6fRkC in finally runs whether or not the
                // call completes.
                ObslugaRejestru.wRkaXFT992("klucz");
                try
                {
                    int n = 0;
                    using (var glowne = BezStartu())
                        return Kliknij(glowne, "subMenuZwolnijLicencje", o => ++n == 1 ? DialogResult.Yes : DialogResult.No) + " | " + ObslugaRejestru.SlOa6lOKti() + " " + glowne.Visible;
                }
                finally
                {
                    ObslugaRejestru.PdcrK6fRkC();
                }
            }

            public string Zamkniecie()
            {
                // Not in using: Close itself must dispose the window, which the result checks.
                var glowne = BezStartu();
                // A fresh folder under SciezkaTymczasowa, registered as the unpacked publication,
                // that closing must remove.
                var wypakowana = Ustawienia.sciezkaWypakowanaPublikacja = Directory.CreateDirectory(Path.Combine(Ustawienia.SciezkaTymczasowa, Guid.NewGuid().ToString())).FullName;
                // string.Join evaluates its arguments in order, so IsDisposed and the folder check
                // run after Close returns.
                return string.Join(" ", Odpowiadaj(o => DialogResult.Yes, glowne.Close), glowne.IsDisposed, Directory.Exists(wypakowana));
            }

            /// <summary>
            /// A product with fixed values, d1 by default; its numbers and date match the d1 entry
            /// in PobieranieTests' catalogue.
            /// </summary>
            internal static Produkt Wydanie(string id = "d1")
            {
                return new Produkt
                {
                    Id = id, IdProdukt = 9, IdProduktRodzic = 2, Rok = 2021, IdTyp = 1, NumerWRoku = 4, NumerCalkowity = 41, IloscStron = 1,
                    DataWydania = new DateTime(2021, 3, 4), Nazwa = "N", NazwaSkrocona = "", PrzedrostekDopelniacza = "", NazwaGrupy = "", Miniatura = "", MiniaturaNieaktywna = ""
                };
            }

            /// <summary>J8 as the issues shelf asks for it: what was shown, book opened, in library, history status, download left over.</summary>
            public string Pobierz(string id = "d1")
            {
                using (var glowne = BezStartu())
                {
                    // The download window may close itself for one minute, after which it is
                    // answered OK.
                    var koniec = DateTime.Now.AddMinutes(1);
                    // Any other modal window, such as an error box, gets OK at once.
                    string pokazane = Odpowiadaj(o => o is OknoListaPublikacji && DateTime.Now < koniec ? DialogResult.None : DialogResult.OK,
                        () => glowne.OtworzOknoPobieraniaPublikacji(Wydanie(id)));
                    var ksiazka = glowne.ActiveMdiChild as OknoKsiazka;
                    // Parts: the opened book's id (empty if none), whether the library file
                    // exists, the stored download status (null prints empty), and whether
                    // temporary files with "_" + id in the name remain.
                    return pokazane + " | " + string.Join(" ", ksiazka == null ? "" : ksiazka.Produkt.Id, Publikacja.JestPlikPublikacji(Wydanie(id)),
                        Produkt.PobierzProduktZBazy(id)?.StatusPobrania, Directory.GetFiles(Ustawienia.SciezkaTymczasowa, "*_" + id + "*").Any());
                }
            }

            /// <summary>
            /// J18's verification itself: SprawdzLicencjeCyklicznie starts it only for an active licence. The flag is read
            /// once its thread has ended: Mono's registry, read from two threads at once, now and then answers a value as missing.
            /// </summary>
            public string Weryfikacja()
            {
                using (var glowne = BezStartu())
                {
                    ObslugaRejestru.VNha3FYk2E(true);
                    string pokazane = Odpowiadaj(o => DialogResult.OK, () =>
                    {
                        var aktywacja = new AktywacjaAplikacji(glowne);
                        aktywacja.UruchomSprawdzanieAktywacji();
                        // The private _threadCheck field holds the verification thread; null means
                        // none was started, and Czekaj then returns at once.
                        var watek = (Thread)typeof(AktywacjaAplikacji).GetField("_threadCheck", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(aktywacja);
                        Czekaj(() => watek == null || !watek.IsAlive);
                    });
                    // sdiaK90cUV is read only after that thread has ended, followed by the log and
                    // the main window's visibility.
                    return string.Join(" ", ObslugaRejestru.sdiaK90cUV(), pokazane, glowne.Visible);
                }
            }

            public void Zamknij()
            {
                // ToArray copies the list, because disposing a form removes it from
                // Application.OpenForms.
                foreach (Form okno in Application.OpenForms.Cast<Form>().ToArray())
                    okno.Dispose();
                // A null saved value means the value was absent, so it is deleted; DeleteValue
                // with false ignores a value already missing, and CreateSubKey opens the key or
                // makes it.
                for (int i = 0; i < Zapisywane.Length; i++)
                    using (var k = Zapisywane[i].SciezkaLokalizacja.KluczGlowny.CreateSubKey(Zapisywane[i].SciezkaLokalizacja.Sciezka))
                        if (_rejestr[i] == null) k.DeleteValue(Zapisywane[i].Klucz, false); else k.SetValue(Zapisywane[i].Klucz, _rejestr[i]);
                // A main window built since set it from the user's configuration.
                Ustawienia.LokalizacjaPublikacji = Directory.CreateDirectory(_biblioteka).FullName;
                // Closed after the forms are disposed.
                EWydanieBaza.NHibernateSessionManager.Instance.CloseSessionFactory();
                // The folder was re-created just above, so deleting it cannot fail for a missing
                // path.
                Directory.Delete(_biblioteka, true);
            }
        }
    }
}
