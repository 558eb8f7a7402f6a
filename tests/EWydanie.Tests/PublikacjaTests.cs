/*
 * Checks the publication pipeline beneath the windows. It covers building a server-style package,
 * unpacking it and re-encrypting it with the library password, and text encryption. It also covers
 * product history relations in the database and the zip packer's marker, nested folders and
 * entries that leave the target folder. Facts use fresh folders under Ustawienia.SciezkaTymczasowa
 * and distinct product ids. They share the Baza collection, whose tests xUnit runs one at a time.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using EWydanieBaza;
using EWydanieBaza.Entities;
using EWydanieUstawienia;
using ICSharpCode.SharpZipLib.Zip;
using Klasy;
using Xunit;

namespace EWydanie.Tests
{
    [Collection("Baza")]
    public class PublikacjaTests
    {
        private static Produkt NowyProdukt(string id)
        {
            // Only the id and the name "N" plus the id vary; empty strings fill the text fields.
            return new Produkt { Id = id, IdProdukt = 8, IdProduktRodzic = 2, Rok = 2020, IdTyp = 1, NumerWRoku = 3, NumerCalkowity = 40, DataWydania = new DateTime(2020, 2, 3), Nazwa = "N" + id, NazwaSkrocona = "", PrzedrostekDopelniacza = "", NazwaGrupy = "", Miniatura = "", MiniaturaNieaktywna = "" };
        }

        private static string NowyKatalog()
        {
            // A new Guid-named folder under the program's temporary path; it is not removed
            // afterwards.
            var katalog = Path.Combine(Ustawienia.SciezkaTymczasowa, Guid.NewGuid().ToString());
            Directory.CreateDirectory(katalog);
            return katalog;
        }

        /// <summary>
        /// The server package: product XML and one page, encrypted with the default password and
        /// packed with the marker, as OknoListaPublikacji downloads it.
        /// </summary>
        internal static string PaczkaZSerwera(Produkt produkt)
        {
            var zrodlo = NowyKatalog();
            // The product XML is written under the file name the program reads it from.
            using (var plik = File.Create(Path.Combine(zrodlo, Ustawienia.PlikXmlProdukt)))
                new XmlSerializer(typeof(Produkt)).Serialize(plik, produkt);
            Directory.CreateDirectory(Path.Combine(zrodlo, Ustawienia.KatalogGrafik));
            // A 3×2 PNG page saved under the encrypted-file extension before encryption; its size
            // is checked after decrypting.
            using (var strona = new Bitmap(3, 2))
                strona.Save(Path.Combine(zrodlo, Ustawienia.KatalogGrafik, "1" + Ustawienia.RozszerzenieZaszyfrowane), ImageFormat.Png);

            var zaszyfrowane = zrodlo + "_enc";
            // Encrypts the whole source tree into a sibling _enc folder, with an empty parent
            // path.
            Publikacja.PobierzKatalogiISzyfruj(zrodlo, zaszyfrowane, string.Empty, null);
            var paczka = zrodlo + ".pkg";
            // Packs the encrypted tree into zrodlo + ".pkg", the returned path.
            new Pakowanie().PackZip(zaszyfrowane, paczka);
            return paczka;
        }

        [Fact]
        public void PobranaPaczkaTrafiaDoBibliotekiZHaslemBiblioteki()
        {
            var produkt = NowyProdukt("pk1");
            var pobrany = PaczkaZSerwera(produkt);
            // The library password: the password prefix followed by a fixed text.
            var haslo = SzyfrowanieDeszyfrowanie.getPasswordPrzedrostek() + "kluczstart";

            // Steps of OknoListaPublikacji.RozpakujPublikacje.
            var wypakowana = Publikacja.Wypakuj(pobrany);
            // Decrypts with the default password and re-encrypts with the library password into a
            // _tmp sibling.
            Publikacja.PobierzKatalogiDeszyfrujISzyfruj(wypakowana, wypakowana + "_tmp", string.Empty, SzyfrowanieDeszyfrowanie.getPasswordSzyfrowanie(), haslo);
            // Sets Ustawienia.sciezkaLokalizacjaPublikacji for this product, the path the next
            // line packs into.
            Mechanizmy.setSciezkaLokalizacjaPublikacji(produkt, Ustawienia.RozszerzenieSpakowanegoArchiwum);
            new Pakowanie().PackZip(wypakowana + "_tmp", Ustawienia.sciezkaLokalizacjaPublikacji);

            Assert.True(Publikacja.JestPlikPublikacji(produkt));
            var biblioteka = Ustawienia.sciezkaLokalizacjaPublikacji;
            // With the default password the product XML reads as null, so the library copy opens
            // only with the library password.
            Assert.Null(Publikacja.PobierzDaneZTempa(biblioteka, Ustawienia.PlikXmlProdukt, SzyfrowanieDeszyfrowanie.getPasswordSzyfrowanie(), true));

            var odczytany = Publikacja.PobierzDaneZTempa(biblioteka, Ustawienia.PlikXmlProdukt, haslo, false);
            Assert.Equal("pk1", odczytany.Id);
            Assert.Equal(40, odczytany.NumerCalkowity);
            // The page is read from sciezkaWypakowanaPublikacja, where the fact expects the
            // preceding reads to have unpacked the package.
            var strona = Path.Combine(Ustawienia.sciezkaWypakowanaPublikacja, Ustawienia.KatalogGrafik, "1" + Ustawienia.RozszerzenieZaszyfrowane);
            using (var obraz = SzyfrowanieDeszyfrowanie.DeszyfrujZdjecie(strona, haslo))
                Assert.Equal(new Size(3, 2), obraz.Size);
        }

        [Fact]
        public void TekstZaszyfrowanyPrzetrwaZapisDoPliku()
        {
            var plik = Path.Combine(NowyKatalog(), "klucz");
            // The text, with the non-ASCII ą, goes through a file before being decrypted.
            File.WriteAllText(plik, SzyfrowanieDeszyfrowanie.SzyfrujTekst("ąb-12", SzyfrowanieDeszyfrowanie.getPasswordSzyfrowanie()));

            Assert.Equal("ąb-12", SzyfrowanieDeszyfrowanie.DeszyfrujTekst(File.ReadAllText(plik), SzyfrowanieDeszyfrowanie.getPasswordSzyfrowanie()));
        }

        private static string[] Powiazane(string id)
        {
            // Uses its own session; ids are sorted so comparisons ignore the query's order.
            using (var sesja = NHibernateSessionManager.Instance.GetSession())
                return ProduktRelacja.PobierzProduktRelacjaZBazy(id, sesja).Select(r => r.Produkt2.Id).OrderBy(x => x).ToArray();
        }

        [Fact]
        public void DrugiZapisHistoriiZastepujeRelacje()
        {
            var produkt = NowyProdukt("h1");
            produkt.PowiazaneProdukty = new[] { NowyProdukt("h2"), NowyProdukt("h3") }.ToList();
            Publikacja.zapiszHistorie(produkt);
            Assert.Equal(new[] { "h2", "h3" }, Powiazane("h1"));

            var ponownie = NowyProdukt("h1");
            ponownie.PowiazaneProdukty = new[] { NowyProdukt("h4") }.ToList();
            // The second save of h1 lists only h4.
            Publikacja.zapiszHistorie(ponownie);

            // h2 stays in the database as a product; only h1's relation to it is gone.
            Assert.NotNull(Produkt.PobierzProduktZBazy("h2"));
            Assert.Equal(new[] { "h4" }, Powiazane("h1"));
        }

        [Fact]
        public void NieudanyZapisHistoriiJestZglaszanyIZostawiaRelacje()
        {
            var produkt = NowyProdukt("h5");
            produkt.PowiazaneProdukty = new[] { NowyProdukt("h6") }.ToList();
            Publikacja.zapiszHistorie(produkt);

            var ponownie = NowyProdukt("h5");
            var bezNazwy = NowyProdukt("h7");
            // A null name makes the second save fail.
            bezNazwy.Nazwa = null;
            ponownie.PowiazaneProdukty = new[] { bezNazwy }.ToList();

            Assert.ThrowsAny<Exception>(() => Publikacja.zapiszHistorie(ponownie));
            // After the failure, h5 still relates only to h6.
            Assert.Equal(new[] { "h6" }, Powiazane("h5"));
        }

        [Fact]
        public void UsunieciePublikacjiUsuwaJejRelacje()
        {
            var pierwszy = NowyProdukt("u1");
            pierwszy.PowiazaneProdukty = new[] { NowyProdukt("u2") }.ToList();
            Publikacja.zapiszHistorie(pierwszy);
            var drugi = NowyProdukt("u2");
            drugi.PowiazaneProdukty = new[] { NowyProdukt("u3") }.ToList();
            Publikacja.zapiszHistorie(drugi);

            // u2 is related from u1 and has its own relation to u3.
            Publikacja.UsunPublikacje(NowyProdukt("u2"));

            Assert.Null(Produkt.PobierzProduktZBazy("u2"));
            Assert.NotNull(Produkt.PobierzProduktZBazy("u3"));
            // u1 loses its relation to the deleted u2, while u3 stays as a product.
            Assert.Empty(Powiazane("u1"));
        }

        [Fact]
        public void ZnacznikPaczkiUsuwanyTylkoGdyJest()
        {
            var zrodlo = NowyKatalog();
            File.WriteAllText(Path.Combine(zrodlo, "a.txt"), "tresc");
            var zeZnacznikiem = zrodlo + ".z";
            var bezZnacznika = zrodlo + ".b";
            new Pakowanie().PackZip(zrodlo, zeZnacznikiem);
            // Packs the same folder without the marker.
            new Pakowanie().SpakujZipBezHasla(zrodlo, bezZnacznika);

            // A plain zip begins with the bytes "PK", so a first byte other than 'P' shows the
            // marker comes first.
            Assert.NotEqual((byte)'P', File.ReadAllBytes(zeZnacznikiem)[0]);
            // Wypakuj opens both the marked and the plain package.
            Assert.Equal("tresc", File.ReadAllText(Path.Combine(Publikacja.Wypakuj(zeZnacznikiem), "a.txt")));
            Assert.Equal("tresc", File.ReadAllText(Path.Combine(Publikacja.Wypakuj(bezZnacznika), "a.txt")));
        }

        [Fact]
        public void PaczkaZachowujeZagniezdzoneKatalogi()
        {
            var zrodlo = NowyKatalog();
            Directory.CreateDirectory(Path.Combine(zrodlo, "b", "c"));
            File.WriteAllText(Path.Combine(zrodlo, "b", "c", "x.txt"), "glebiej");
            File.WriteAllText(Path.Combine(zrodlo, "b", "x.txt"), "b");
            var paczka = zrodlo + ".z";
            // The source path as a user may give it, with a trailing separator.
            new Pakowanie().PackZip(zrodlo + Path.DirectorySeparatorChar, paczka);

            // Wypakuj returns the folder it unpacked into.
            var cel = Publikacja.Wypakuj(paczka);

            // Both levels keep their paths, so the trailing separator did not shift entry names.
            Assert.Equal("glebiej", File.ReadAllText(Path.Combine(cel, "b", "c", "x.txt")));
            Assert.Equal("b", File.ReadAllText(Path.Combine(cel, "b", "x.txt")));
        }

        [Fact]
        public void PodkatalogiSzyfrowaneWKataloguRodzica()
        {
            var zrodlo = NowyKatalog();
            Directory.CreateDirectory(Path.Combine(zrodlo, "p"));
            File.WriteAllText(Path.Combine(zrodlo, "p", "s.txt"), "strona");
            // The parent path starts with a separator, so it is appended to folder strings
            // directly rather than combined.
            var rodzic = Path.DirectorySeparatorChar + "r";
            var haslo = SzyfrowanieDeszyfrowanie.getPasswordSzyfrowanie();

            Publikacja.PobierzKatalogiISzyfruj(zrodlo, zrodlo + "_enc", rodzic, null);
            // Reads from the _enc tree under the parent path and writes under _tmp plus the same
            // parent, using one password for both directions.
            Publikacja.PobierzKatalogiDeszyfrujISzyfruj(zrodlo + "_enc" + rodzic, zrodlo + "_tmp", rodzic, haslo, haslo);

            // The subfolder p lands inside the parent folder in both outputs.
            Assert.True(File.Exists(Path.Combine(zrodlo + "_enc" + rodzic, "p", "s.txt")));
            Assert.True(File.Exists(Path.Combine(zrodlo + "_tmp" + rodzic, "p", "s.txt")));
        }

        [Fact]
        public void WpisPozaKatalogiemJestOdrzucany()
        {
            var paczka = Path.Combine(NowyKatalog(), "zla.zip");
            // Disposing the stream finishes the archive and closes the file.
            using (var zip = new ZipOutputStream(File.Create(paczka)))
            {
                // The second name climbs one level above the target folder.
                foreach (var nazwa in new[] { "ok.txt", "../poza.txt" })
                {
                    zip.PutNextEntry(new ZipEntry(nazwa));
                    zip.Write(new byte[] { 1 }, 0, 1);
                }
            }

            var cel = Publikacja.Wypakuj(paczka);

            Assert.True(File.Exists(Path.Combine(cel, "ok.txt")));
            // Nothing is written beside the target folder for the climbing entry.
            Assert.False(File.Exists(Path.Combine(cel, "..", "poza.txt")));
        }
    }
}
