using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using EWydanie.Aktywacja;
using EWydanieBaza.Entities;
using EWydanieTypyWyliczeniowe;
using EWydanieUstawienia;
using Klasy;
using ObrysowywanieKontrolkiProject.Controls;
using ObrysowywanieKontrolkiProject.Entities;
using ObrysowywanieKontrolkiProject.Enums;
using Xunit;

namespace EWydanie.Tests
{
    /// <summary>
    /// The reading side (jobs J6, J7, J9, J11): a three-page publication in the library, opened in the
    /// book window of the main window. The calls run in a domain configured with EWydanie.exe.config.
    /// </summary>
    public class KsiazkaTests : IClassFixture<KsiazkaTests.Domena>
    {
        private readonly Program _program;

        public KsiazkaTests(Domena domena)
        {
            _program = domena.Program;
        }

        /// <summary>One domain for the class, not unloaded: unloading a domain that used Windows Forms aborts Mono.</summary>
        public class Domena : IDisposable
        {
            public readonly Program Program = OknoGlowneTests.WDomenie<Program>("EWydanie.exe.config");

            public void Dispose()
            {
                Program.Zamknij();
            }
        }

        [Fact]
        public void KsiazkaPokazujePierwszaStroneMiniaturyILinkIPrzechodziDoStrony()
        {
            Assert.Equal("OknoKsiazka 1 3 5 True | 2 2 3 True | True | OknoKomunikatu Błąd " + Ustawienia.NazwaProgramu, _program.Ksiazka());
        }

        [Fact]
        public void LinkOtwieraStroneArtykuluDopasowanaDoSzerokosciAZamknietaWracaDoKsiazki()
        {
            Assert.Equal("OknoStrona 3 True True True | 2 True True | OknoKsiazka True", _program.StronaZLinku());
        }

        [Fact]
        public void PlikPublikacjiOtwieraSieWKsiazce()
        {
            Assert.Equal("OknoKsiazka k1 1 True", _program.KsiazkaZPliku());
        }

        [Fact]
        public void DrukowanieStronyPokazujeOknoDrukowaniaAAnulowaneNicNieZmienia()
        {
            Assert.Equal("DialogForm Print True", _program.Drukuj());
        }

        /// <summary>The program's calls, made in the domain configured with EWydanie.exe.config.</summary>
        public class Program : MarshalByRefObject
        {
            private OknoGlowne _glowne;
            private string _biblioteka;

            public Program()
            {
                // Mono's System.Drawing releases images only in the first domain that started GDI+: the others
                // keep a zero token and their Dispose does nothing. This domain takes the token too.
                var token = typeof(Image).Assembly.GetType("System.Drawing.GDIPlus").GetField("GdiPlusToken", BindingFlags.Static | BindingFlags.NonPublic);
                if (Convert.ToUInt64(token.GetValue(null)) == 0)
                    token.SetValue(null, Convert.ChangeType(1, token.FieldType));
            }

            private static Produkt NowyProdukt()
            {
                var obrys = new Obrys { X = 10, Y = 20, Szerokosc = 30, Wysokosc = 40, Link = new ObrysLink { ZrodloLinku = ObrysZrodloLinku.INTERNA, CelLinku = ObrysCelLinku.ARTYKUL, OtwieranaTresc = ObrysLinkOtwieranaTresc.ARTYKUL, IdArtykul = 5 } };
                return new Produkt
                {
                    Id = "k1", IdProdukt = 8, IdProduktRodzic = 2, Rok = 2020, IdTyp = 1, NumerWRoku = 3, NumerCalkowity = 40, IloscStron = 3,
                    DataWydania = new DateTime(2020, 2, 3), Nazwa = "Nk1", NazwaSkrocona = "", PrzedrostekDopelniacza = "", NazwaGrupy = "", Miniatura = "", MiniaturaNieaktywna = "",
                    Artykuly = new List<Artykul> { new Artykul { idArtykul = 5, strona = 3 } },
                    ObrysowaneObrazki = new List<ObrysowanyObrazek> { new ObrysowanyObrazek { NumerStrony = 1, Obrysy = new List<Obrys> { obrys } } }
                };
            }

            /// <summary>The library package of the product, encrypted as OknoListaPublikacji stores it.</summary>
            internal static void ZapiszWBibliotece(Produkt produkt)
            {
                var zrodlo = Path.Combine(Ustawienia.SciezkaTymczasowa, Guid.NewGuid().ToString());
                Directory.CreateDirectory(Path.Combine(zrodlo, Ustawienia.KatalogGrafik));
                using (var plik = File.Create(Path.Combine(zrodlo, Ustawienia.PlikXmlProdukt)))
                    new XmlSerializer(typeof(Produkt)).Serialize(plik, produkt);
                for (int i = 1; i <= produkt.IloscStron; i++)
                    using (var strona = new Bitmap(200, 300))
                        strona.Save(Path.Combine(zrodlo, Ustawienia.KatalogGrafik, i + Ustawienia.RozszerzenieZaszyfrowane), ImageFormat.Png);

                string haslo = SzyfrowanieDeszyfrowanie.getPasswordPrzedrostek() + new AktywacjaAplikacji().PobierzInformacje(false).KluczStart;
                Publikacja.PobierzKatalogiISzyfruj(zrodlo, zrodlo + "_enc", string.Empty, haslo);
                Mechanizmy.setSciezkaLokalizacjaPublikacji(produkt, Ustawienia.RozszerzenieSpakowanegoArchiwum);
                Directory.CreateDirectory(Path.GetDirectoryName(Ustawienia.sciezkaLokalizacjaPublikacji));
                new Pakowanie().PackZip(zrodlo + "_enc", Ustawienia.sciezkaLokalizacjaPublikacji);
            }

            private OknoKsiazka OtworzKsiazke(Func<string> plik = null)
            {
                if (_glowne == null)
                {
                    _glowne = new OknoGlowne(null);
                    // The main window is shown without its start-up (splash, licence check, shelf):
                    // the tests begin behind that check.
                    _glowne.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), _glowne, "OknoGlowne_Load");
                    _glowne.Show();
                    _biblioteka = OknoGlowneTests.NowyKatalog("ewydanie-ksiazka");
                    Ustawienia.LokalizacjaPublikacji = _biblioteka;
                    ZapiszWBibliotece(NowyProdukt());
                }
                var produkt = NowyProdukt();
                Mechanizmy.setSciezkaLokalizacjaPublikacji("");

                if (plik == null)
                    _glowne.OtworzOknoKsiazka(produkt);
                else
                    _glowne.OtworzPublikacjeZKliknieciaWPlik(plik());
                var ksiazka = (OknoKsiazka)_glowne.ActiveMdiChild;
                // Thumbnails come from a worker thread that hands them over through the message loop.
                for (int i = 0; i < 200 && ksiazka.Controls.Find("3", true).Length == 0; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                return ksiazka;
            }

            private static T Pole<T>(object obiekt, string nazwa)
            {
                return (T)obiekt.GetType().GetField(nazwa, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obiekt);
            }

            private string Menu(string przycisk)
            {
                return Pole<ToolStripItem>(_glowne.menuGorne2, przycisk).Available.ToString();
            }

            public string Ksiazka()
            {
                var ksiazka = OtworzKsiazke();
                var prawa = Pole<PictureBox>(ksiazka, "GfEGnj0L8f");
                var lewa = Pole<PictureBox>(ksiazka, "rl8GBbVN5I");
                var link = prawa.Controls.OfType<ShapePanel>().Single();
                string poOtwarciu = string.Join(" ", ksiazka.Name, prawa.Tag, Pole<FlowLayoutPanel>(ksiazka, "S8dGNdEqM8").Controls.Count, link.Obrys.Link.IdArtykul, Menu("buttonIdzDoStrony"));

                ksiazka.PrzejdzDoStrony(3);
                string poPrzejsciu = string.Join(" ", ksiazka.Strona, lewa.Tag, prawa.Tag, lewa.Image != null && prawa.Image != null);

                // In a narrow window the thumbnail strip scrolls: the next-thumbnails button stops at its end.
                var pasek = Pole<FlowLayoutPanel>(ksiazka, "S8dGNdEqM8");
                var rozmiar = _glowne.Size;
                _glowne.Size = new Size(400, rozmiar.Height);
                Application.DoEvents();
                try
                {
                    for (int i = 0; i < 4; i++)
                        Kliknij(Pole<PictureBox>(ksiazka, "McfGV8wtH6"));
                    poPrzejsciu += " | " + (pasek.HorizontalScroll.Value == pasek.HorizontalScroll.Maximum);
                }
                finally
                {
                    _glowne.Size = rozmiar;
                }

                // The go-to-page dialog made without a product finds no page in range.
                using (var idzDo = new Okna.OknoIdzDoStrony())
                {
                    idzDo.Show();
                    idzDo.Controls.Find("comboStrona", true)[0].Text = "2";
                    return poOtwarciu + " | " + poPrzejsciu + " | " + OknoGlowneTests.Program.Odpowiadaj(o => DialogResult.OK, ((Button)idzDo.Controls.Find("buttonIdz", true)[0]).PerformClick);
                }
            }

            private static void Kliknij(Control kontrolka)
            {
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(kontrolka, new object[] { EventArgs.Empty });
            }

            private OknoStrona OtworzStrone()
            {
                Kliknij(Pole<PictureBox>(OtworzKsiazke(), "GfEGnj0L8f").Controls.OfType<ShapePanel>().Single());
                return (OknoStrona)_glowne.ActiveMdiChild;
            }

            /// <summary>J5 as from a start argument: a copy of the library package, opened as a file.</summary>
            public string KsiazkaZPliku()
            {
                string kopia = null;
                var ksiazka = OtworzKsiazke(() =>
                {
                    foreach (var okno in _glowne.MdiChildren)
                        okno.Close();
                    Mechanizmy.setSciezkaLokalizacjaPublikacji(NowyProdukt(), Ustawienia.RozszerzenieSpakowanegoArchiwum);
                    File.Copy(Ustawienia.sciezkaLokalizacjaPublikacji, kopia = Path.Combine(_biblioteka, "kopia" + Ustawienia.RozszerzenieSpakowanegoArchiwum));
                    return kopia;
                });
                return string.Join(" ", ksiazka.Name, ksiazka.Produkt.Id, ksiazka.Strona, File.Exists(kopia));
            }

            /// <summary>J10 from the menu, over a page opened from a link; Xvfb has no printer.</summary>
            public string Drukuj()
            {
                OtworzStrone();
                // Cancelled: with no printer, OK ends in the InvalidPrinterException Print throws (the program catches none).
                return OknoGlowneTests.Program.Kliknij(_glowne, "buttonDrukuj", o => DialogResult.Cancel) + " " + (_glowne.ActiveMdiChild is OknoStrona);
            }

            public string StronaZLinku()
            {
                var strona = OtworzStrone();
                var suwak = Pole<TrackBar>(strona, "trackBarPowiekszenia");
                strona.UstawWymiaryPublic(TrybOknaStrona.TRYB_WYSWEITLANIA_DOPASOWANA_SZEROKOSC);
                var obrazek = Pole<PictureBox>(strona, "obrazek");
                string wynik = string.Join(" ", strona.Name, strona.Strona, obrazek.Image != null, suwak.Value == suwak.Maximum, Menu("buttonZamknijStrone"));

                // Turning the page releases the previous page's image (reading a released image throws).
                var poprzedni = obrazek.Image;
                strona.PrzejdzDoStrony(2);
                bool zwolniony = false;
                try { poprzedni.Width.ToString(); } catch (ArgumentException) { zwolniony = true; }

                // Fitting the whole page into a short window stops the slider at its minimum.
                var rozmiar = _glowne.Size;
                _glowne.Size = new Size(rozmiar.Width, 250);
                Application.DoEvents();
                try
                {
                    strona.UstawWymiaryPublic(TrybOknaStrona.TRYB_WYSWEITLANIA_DOPASOWANA_WYSOKOSC);
                    wynik += " | " + string.Join(" ", strona.Strona, zwolniony, suwak.Value == suwak.Minimum);
                }
                finally
                {
                    _glowne.Size = rozmiar;
                }

                _glowne.GetType().GetMethod("ZamknijStrone", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_glowne, null);
                return wynik + " | " + string.Join(" ", _glowne.ActiveMdiChild.Name, Menu("buttonWrocNaDrugiRegal"));
            }

            public void Zamknij()
            {
                if (_glowne == null)
                    return;
                foreach (var okno in _glowne.MdiChildren)
                    okno.Close();
                _glowne.Dispose();
                EWydanieBaza.NHibernateSessionManager.Instance.CloseSessionFactory();
                if (Directory.Exists(_biblioteka))
                    Directory.Delete(_biblioteka, true);
            }

            /// <summary>J4 over a page opened from a link: the book under the page is the main window's other issue window.</summary>
            public string KsiazkaNadStrona()
            {
                OtworzStrone();
                OtworzKsiazke();
                return string.Join(" ", _glowne.MdiChildren.Where(o => !o.IsDisposed).Select(o => o.GetType().Name));
            }
        }

        [Fact]
        public void WydanieOtwartePrzyStronieZamykaPoprzedniaKsiazke()
        {
            Assert.Equal("OknoKsiazka", _program.KsiazkaNadStrona());
        }
    }
}
