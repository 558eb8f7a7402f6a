/*
 * Runs downloads and licence verification end to end against a server process started over a
 * temporary folder. The Serwer fixture fills that folder with a d1 package built by
 * PublikacjaTests.PaczkaZSerwera, a d2 package holding an unencrypted page, and a katalog.xml
 * listing both. It then starts the server and builds a program domain configured for it. Both
 * facts share that Program, and Dispose closes it before stopping the server and deleting the
 * folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;
using Xunit;

namespace EWydanie.Tests
{
    /// <summary>J8 and J18 against the stand-in server; its data is made by the program's code.</summary>
    [Collection("Rejestr")]
    public class PobieranieTests : IClassFixture<PobieranieTests.Serwer>
    {
        private readonly Serwer _serwer;

        /// <summary>
        /// xUnit passes the one fixture instance to each fact.
        /// </summary>
        public PobieranieTests(Serwer serwer) { _serwer = serwer; }

        public class Serwer : IDisposable
        {
            public readonly string Katalog = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            private readonly Process _serwer;
            public readonly OknoGlowneTests.Program Program;

            public Serwer()
            {
                string konfiguracja;
                // The d1 package comes from the same product values as
                // OknoGlowneTests.Program.Wydanie().
                File.Copy(PublikacjaTests.PaczkaZSerwera(OknoGlowneTests.Program.Wydanie()), Path.Combine(Katalog, "d1.pkg"));
                // A damaged package: its page is not encrypted with the program's password.
                var uszkodzona = Directory.CreateDirectory(Path.Combine(Katalog, "d2")).FullName;
                // A file named "1" with plain text, packed but never encrypted.
                File.WriteAllText(Path.Combine(uszkodzona, "1"), "strona");
                new Klasy.Pakowanie().PackZip(uszkodzona, Path.Combine(Katalog, "d2.pkg"));
                // The catalogue is an array of the web service's Produkt; Sciezka names each
                // package file in the folder.
                using (var plik = File.Create(Path.Combine(Katalog, "katalog.xml")))
                    new XmlSerializer(typeof(EWydanieWebService.Produkt[])).Serialize(plik, new[] { new EWydanieWebService.Produkt
                        { Id = "d1", IdProdukt = 9, IdProduktRodzic = 2, Rok = 2021, IdTyp = 1, NumerWRoku = 4, NumerCalkowity = 41, Sciezka = "d1.pkg", DataWydania = "2021-03-04" },
                        new EWydanieWebService.Produkt { Id = "d2", IdProdukt = 9, IdProduktRodzic = 2, Rok = 2021, IdTyp = 1, NumerWRoku = 5, NumerCalkowity = 42, Sciezka = "d2.pkg", DataWydania = "2021-03-11" } });
                // The server starts before the domain, because the domain's configuration file
                // comes from UruchomSerwer.
                _serwer = SerwerTests.UruchomSerwer(Katalog, out konfiguracja);
                Program = OknoGlowneTests.WDomenie<OknoGlowneTests.Program>(konfiguracja);
            }

            public void Dispose()
            {
                // The program closes first, then the server is killed and awaited, then the folder
                // is removed.
                Program.Zamknij();
                _serwer.Kill();
                _serwer.WaitForExit();
                Directory.Delete(Katalog, true);
            }
        }

        [Fact]
        public void PublikacjaZSerweraTrafiaDoBibliotekiIOtwieraSie()
        {
            // d1: no window shown, book d1 opened, library file present, download status 1, no
            // temporary files left.
            Assert.Equal(" | d1 True 1 False", _serwer.Program.Pobierz());
            // A package that does not decrypt: an error, no book opened, nothing in the library, and the program goes on.
            string uszkodzona = _serwer.Program.Pobierz("d2");
            Assert.StartsWith("OknoKomunikatu Błąd Pobieranie nie powiodło się", uszkodzona);
            // An empty book id, no library file and an empty download status.
            Assert.Contains(" |  False  ", uszkodzona);
        }

        [Fact]
        public void WeryfikacjaLicencjiOdrzuconaPrzezSerwerJestZapamietanaBezZwalniania()
        {
            // False from the value read after the check, an empty log, and the main window still
            // visible.
            Assert.Equal("False  True", _serwer.Program.Weryfikacja());
        }
    }
}
