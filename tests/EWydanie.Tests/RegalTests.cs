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
using EWydanieUstawienia;
using Klasy;
using Xunit;

namespace EWydanie.Tests
{
    /// <summary>
    /// The library side (jobs J2, J3, J4): the shelves of a main window that is built but not shown,
    /// and the cover refresh they run first. No licence is activated here, so the service lists come
    /// back empty and the refresh only marks its year. The calls run in a domain configured with
    /// EWydanie.exe.config.
    /// </summary>
    public class RegalTests : IDisposable
    {
        private readonly Program _program = OknoGlowneTests.WDomenie<Program>("EWydanie.exe.config");

        /// <summary>The domain is not unloaded: unloading a domain that used Windows Forms aborts Mono.</summary>
        public void Dispose()
        {
            _program.Zamknij();
        }

        [Fact]
        public void RegalTytulowPokazujeOkladkeKazdegoTytuluPoOdswiezeniuRoku()
        {
            Assert.Equal("True 18 True 1 True True", _program.RegalProduktow());
        }

        [Fact]
        public void RegalWydanPokazujeNumeryRokuIOtwieraPobrany()
        {
            Assert.Equal("True True 2020 NUMER 1/2020 False NUMER 2/2020 True True | OknoKsiazka w2", _program.RegalWydan());
        }

        [Fact]
        public void OkladkaPobieranaTylkoGdyNieMaJejLokalnie()
        {
            Assert.Equal("True True True zmieniona False", _program.Okladki());
        }

        /// <summary>The program's calls, made in the domain configured with EWydanie.exe.config.</summary>
        public class Program : MarshalByRefObject
        {
            private OknoGlowne _glowne;
            private string _biblioteka;

            private void Biblioteka()
            {
                _biblioteka = OknoGlowneTests.NowyKatalog("ewydanie-regal");
                Ustawienia.LokalizacjaPublikacji = _biblioteka;
                Directory.CreateDirectory(_biblioteka);
            }

            private static Produkt Wydanie(string id, int numerWRoku, string sciezka)
            {
                return new Produkt
                {
                    Id = id, IdProdukt = 50 + numerWRoku, IdProduktRodzic = 11, Rok = 2020, IdTyp = 2, Grupa = 2, NumerWRoku = numerWRoku, NumerCalkowity = numerWRoku, IloscStron = 1,
                    DataWydania = new DateTime(2020, 1, numerWRoku), Nazwa = "N" + id, NazwaSkrocona = "", PrzedrostekDopelniacza = "", NazwaGrupy = "", Miniatura = "bi", MiniaturaNieaktywna = "bi_pusty", Sciezka = sciezka
                };
            }

            /// <summary>The main window is not shown, so its child windows are loaded by calling their Load handler.</summary>
            private static void Zaladuj(Form okno)
            {
                okno.GetType().GetMethod(okno.GetType().Name + "_Load", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(okno, new object[] { okno, EventArgs.Empty });
            }

            private static List<T> Kontrolki<T>(Control rodzic)
            {
                var wynik = new List<T>();
                foreach (Control c in rodzic.Controls)
                {
                    if (c is T)
                        wynik.Add((T)(object)c);
                    wynik.AddRange(Kontrolki<T>(c));
                }
                return wynik;
            }

            public string RegalProduktow()
            {
                _glowne = new OknoGlowne(null);
                Biblioteka();
                // The shelf of an issue's year is still open when the shelf of titles loads.
                var poprzedni = new OknoRegal(11, 2020, 2) { MdiParent = _glowne };
                var regal = new OknoRegalProdukty { MdiParent = _glowne };
                Zaladuj(regal);
                var miniatury = Kontrolki<MiniaturaProduktu>(regal);
                return string.Join(" ", _glowne.ListaAktualizacjiOkladekMax.Contains(DateTime.Now.Year), miniatury.Count, miniatury.All(m => m.Miniatura != null), Kontrolki<PolkaSpod>(regal).Count,
                    Kontrolki<Polka>(regal).All(p => p.Rok == DateTime.Now.Year), poprzedni.IsDisposed);
            }

            public string RegalWydan()
            {
                _glowne = new OknoGlowne(null);
                Biblioteka();
                Publikacja.zapiszHistorie(Wydanie("w1", 1, null));
                var pobrany = Wydanie("w2", 2, null);
                pobrany.StatusPobrania = Publikacja.PlikPublikacji.Spakowany;
                Publikacja.zapiszHistorie(pobrany);
                KsiazkaTests.Program.ZapiszWBibliotece(pobrany);

                // The shelf of titles is still open when the shelf of the year loads.
                var poprzedni = new OknoRegalProdukty { MdiParent = _glowne };
                var regal = new OknoRegal(11, 2020, 2) { MdiParent = _glowne };
                Zaladuj(regal);
                var ksiazki = Kontrolki<Ksiazka>(regal).OrderBy(k => k.Produkt.NumerWRoku).ToList();
                string wynik = string.Join(" ", _glowne.CzyJestAktualizacjaOkladki(new IdProduktRodzicRok(11, 2020)), regal.Text.EndsWith(" 2020"), Kontrolki<global::EWydanie.Kontrolki.PrzelacznikRocznik>(regal).Single().Rok,
                    string.Join(" ", ksiazki.Select(k => k.Controls.Find("labelNumer", true).Single().Text + " " + k.Aktywna)), poprzedni.IsDisposed);

                // A click on the number label, as a user clicks the tile.
                var numer = ksiazki[1].Controls.Find("labelNumer", true).Single();
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(numer, new object[] { EventArgs.Empty });
                var otwarte = _glowne.MdiChildren.Single(o => !o.IsDisposed);
                return wynik + " | " + string.Join(" ", otwarte.GetType().Name, ((OknoKsiazka)otwarte).Produkt.Id);
            }

            public string Okladki()
            {
                Biblioteka();
                var obraz = Path.Combine(_biblioteka, "okladka.png");
                using (var bitmapa = new Bitmap(4, 4))
                    bitmapa.Save(obraz, ImageFormat.Png);
                var ws = new EWydanieWs.EWydanieWs();

                var nowy = Wydanie("c1", 1, new Uri(obraz).AbsoluteUri);
                bool zapisany = ws.ZapiszProdukt(nowy);
                var znany = Wydanie("c1", 1, "http://127.0.0.1:9/brak.png");
                znany.Nazwa = "zmieniona";
                bool zaktualizowany = ws.AktualizujProdukt(znany);
                bool bezOkladki = ws.AktualizujProdukt(Wydanie("c2", 2, "http://127.0.0.1:9/brak.png"));

                return string.Join(" ", zapisany, File.Exists(Mechanizmy.PobierzSciezkePlikuOkladki(nowy)), zaktualizowany, Produkt.PobierzProduktZBazy("c1").Nazwa, bezOkladki);
            }

            public void Zamknij()
            {
                if (_glowne != null)
                {
                    foreach (var okno in _glowne.MdiChildren)
                        okno.Close();
                    _glowne.Dispose();
                }
                EWydanieBaza.NHibernateSessionManager.Instance.CloseSessionFactory();
                if (_biblioteka != null && Directory.Exists(_biblioteka))
                    Directory.Delete(_biblioteka, true);
            }
        }
    }
}
