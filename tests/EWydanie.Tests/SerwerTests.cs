using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using EWydanie.Aktywacja;
using Xunit;

namespace EWydanie.Tests
{
    /// <summary>
    /// The program's own service clients against the stand-in server (stubs/Serwer), started under Mono on a free
    /// port. The clients read their endpoints from EWydanie.exe.config, so they run in an application domain whose
    /// configuration is that file pointed at the server's port.
    /// </summary>
    [Collection("Rejestr")]
    public class SerwerTests : IDisposable
    {
        private readonly string _katalog = OknoGlowneTests.NowyKatalog("ewydanie-serwer");
        private readonly Process _serwer;
        private readonly Klient _klient;

        public SerwerTests()
        {
            Directory.CreateDirectory(_katalog);
            string konfiguracja;
            _serwer = UruchomSerwer(_katalog, out konfiguracja);
            _klient = OknoGlowneTests.WDomenie<Klient>(konfiguracja);
        }

        /// <summary>Starts the server on a free port over the catalogue folder and writes there a configuration pointed at it.</summary>
        internal static Process UruchomSerwer(string katalog, out string konfiguracja)
        {
            TcpListener wolny = new TcpListener(IPAddress.Loopback, 0);
            wolny.Start();
            int port = ((IPEndPoint)wolny.LocalEndpoint).Port;
            wolny.Stop();

            string bin = AppDomain.CurrentDomain.BaseDirectory;
            Process serwer = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(bin, "Serwer.exe") + "\" " + port + " \"" + katalog + "\"")
                { UseShellExecute = false, RedirectStandardOutput = true });
            serwer.StandardOutput.ReadLine();

            konfiguracja = Path.Combine(katalog, "EWydanie.config");
            File.WriteAllText(konfiguracja, File.ReadAllText(Path.Combine(bin, "EWydanie.exe.config")).Replace("127.0.0.1:8731", "127.0.0.1:" + port));
            return serwer;
        }

        public void Dispose()
        {
            _serwer.Kill();
            _serwer.WaitForExit();
            Directory.Delete(_katalog, true);
        }

        [Fact]
        public void AktywacjaJestOdrzucanaINicNieJestZapisane()
        {
            Assert.Equal("False True True", _klient.Aktywuj(_katalog));
        }

        /// <summary>The calls, made in the domain configured for the server.</summary>
        public class Klient : MarshalByRefObject
        {
            /// <summary>The activation window's call. Returns its result, whether the server's refusal was shown (and closed) and whether no key is stored.</summary>
            public string Aktywuj(string lokalizacjaPublikacji)
            {
                // As the main window does at start, from the user's configuration.
                EWydanieUstawienia.Ustawienia.LokalizacjaPublikacji = lokalizacjaPublikacji;
                string pokazane = "";
                TimerCallback zamknij = _ =>
                {
                    try
                    {
                        foreach (Form okno in Application.OpenForms.Cast<Form>().ToArray())
                        {
                            pokazane += Teksty(okno);
                            okno.BeginInvoke(new Action(okno.Close));
                        }
                    }
                    catch (InvalidOperationException) { }
                };
                using (new System.Threading.Timer(zamknij, null, 500, 500))
                {
                    bool wykonano = new AktywacjaAplikacji().Aktywuj(Enums.RodzajAktywacji.DO_PRENUMERATY, new AktywacjaWebService.AktywacjaAplikacjiInfo { Uzytkownik = "u", Haslo = "h" });
                    return wykonano + " " + pokazane.Contains("Serwer zastępczy nie aktywuje programu.") + " " + string.IsNullOrEmpty(new AktywacjaAplikacji().PobierzInformacje(false).Klucz);
                }
            }

            private static string Teksty(Control kontrolka)
            {
                return kontrolka.Text + string.Concat(kontrolka.Controls.Cast<Control>().Select(Teksty));
            }
        }
    }
}
