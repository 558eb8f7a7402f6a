using System;
using System.Diagnostics;
using System.IO;
using EWydanieUstawienia;

namespace EWydanie.Tests.Restart
{
    /// <summary>The first run notes its id and restarts through the main window; the run it starts adds its id.</summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            string plik = Environment.GetEnvironmentVariable("RESTART_PLIK");
            bool ponownie = File.Exists(plik);
            File.AppendAllText(plik, (ponownie ? " " : "") + Process.GetCurrentProcess().Id);
            if (ponownie)
                return;
            var glowne = new OknoGlowne(null);
            Ustawienia.LokalizacjaPublikacji = Directory.CreateDirectory(plik + ".d").FullName;
            glowne.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), glowne, "OknoGlowne_Load");
            glowne.Show();
            glowne.RestartujAplikacje();
        }
    }
}
