/*
 * Shows one year of a parent product's issues as books on shelves inside the main MDI window. The
 * constructor stores the product, year and type, syncs the year switcher and sets the title. On
 * Load the form refreshes covers through the main window, closes the other MDI children and fills
 * p_Polki with shelves from UstawPolki and StworzKasete. A click on a book reaches
 * miniatura_Click, which opens the publication or its download window through OknoGlowne. Changing
 * the year replaces this form with a new instance, and MdiParent must be an OknoGlowne because
 * several methods cast it directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EWydanieBaza;
using EWydanieBaza.Entities;
using Klasy;
using MyInfoDialog;
using EWydanieUstawienia;
using EWydanie.Okna;
using EWydanie.Kontrolki;
using EWydanieTypyWyliczeniowe;

namespace EWydanie
{
    public partial class OknoRegal : Form
    {
        /// <summary>
        /// Tooltip for books under the mouse; it starts hidden and joins Controls only in
        /// OknoRegal_Load.
        /// </summary>
        Chmurka chmurka = new Chmurka();
        int idprodukt;
        int rok;
        int idTyp;
        /// <summary>
        /// Passed unchanged to every book inserted by UstawPolki; this class never assigns it, so
        /// it stays false.
        /// </summary>
        bool jestPolaczenieZWs;

        public OknoRegal()
        {
            // DoubleBuffered is set before InitializeComponent, and the icon comes from the
            // project resources.
            this.DoubleBuffered = true;
            InitializeComponent();
            this.Icon = global::EWydanie.Properties.Resources.AppIcon;
            chmurka.Visible = false;
        }

        public OknoRegal(int idProduktRodzic, int rok, int idTyp)
            : this()
        {
            this.idprodukt = idProduktRodzic;
            this.rok = rok;
            this.idTyp = idTyp;
            przelacznikRocznik.Rok = rok;
            UstawTytul();
        }

        private void UstawTytul()
        {
            string nazwaProduktuRodzica = "";
            try
            {
                // First throws when no product matches both id and type; the catch then shows an
                // error and the title keeps the designer text.
                Produkt pr = Mechanizmy.listaProduktow.Where(prod => prod.IdProdukt == idprodukt && prod.IdTyp == idTyp).First();
                if (pr.Grupa == 2 && pr.IdProdukt != 1)
                {
                    // The dictionary key joins id and type with an underscore, so product 5 of
                    // type 2 gives "5_2"; a missing key also throws and lands in the catch.
                    nazwaProduktuRodzica = Mechanizmy.slownikNazwWLiczbieMnogiej[pr.IdProdukt.ToString() + "_" + pr.IdTyp.ToString()];
                }
                else
                {
                    nazwaProduktuRodzica = pr.Nazwa;
                }
                this.Text = nazwaProduktuRodzica + " " + rok.ToString();
            }
            catch (Exception ex)
            {
                MyError.Pokaz("Problem techniczny.", ex.Message, "Tytuł okna");
            }
        }

        private void AktualizujOkladki()
        {
            OknoGlowne oknoGlowne = (OknoGlowne)MdiParent;
            IdProduktRodzicRok idProduktRodzicRok = new IdProduktRodzicRok(idprodukt, rok);
            // If the main window reports that this product and year pair already has a cover
            // update, the dialog is skipped.
            if (oknoGlowne.CzyJestAktualizacjaOkladki(idProduktRodzicRok))
            {
                return;
            }
            // ShowDialog is modal, so OknoRegal_Load waits here until the dialog closes; the using
            // block disposes it afterwards.
            using (OknoInicjalizacjaPublikacji okno = new OknoInicjalizacjaPublikacji((OknoGlowne)MdiParent))
            {
                okno.TrybAktualizacji = TrybAktualizacjiOkladek.InicjalizacjaPublikacji;
                okno.IdProduktRodzic = idprodukt;
                okno.Rok = rok;
                okno.ShowDialog();
            }
        }

        private void UstawPolki(int idProduktRodzic, int rok, int idTyp)
        {
            // Unlike UstawTytul, a lookup or dictionary failure here is not caught and propagates
            // to OknoRegal_Load.
            Produkt pr = Mechanizmy.listaProduktow.Where(prod => prod.IdProdukt == idProduktRodzic && prod.IdTyp == idTyp).First();
            int iloscProduktowWRoku = Mechanizmy.pobierzIloscWRokuDlaProduktu(idProduktRodzic, rok, pr);
            string nazwaProduktuRodzica = "";
            if (pr.Grupa == 2 && pr.IdProdukt != 1)
            {
                nazwaProduktuRodzica = Mechanizmy.slownikNazwWLiczbieMnogiej[pr.IdProdukt.ToString() + "_" + pr.IdTyp.ToString()];
            }
            else
            {
                nazwaProduktuRodzica = pr.Nazwa;
            }
            // Only the first shelf shows a name. Later calls pass pr.Nazwa, but StworzKasete
            // ignores the names when the position is not 1.
            Polka p = StworzKasete(1, 1, nazwaProduktuRodzica, pr.NazwaGrupy);
            p.Rok = rok;
            int numerPolki = 1;
            int licznik = 0;
            // A count of zero or less takes books from the database; otherwise the issues are
            // built in memory below.
            if (iloscProduktowWRoku <= 0)
            {
                //brak wyliczonych wydan w roku - pobierz liste produktow z bazy
                List<Produkt> lpr = Produkt.PobierzListeProduktowDlaRodzicaIRoku(idProduktRodzic, rok, idTyp);
                // Returning here leaves the named but empty first shelf in place.
                if (lpr == null || !lpr.Any())
                {
                    return;
                }
                foreach (Produkt pi in lpr)
                {
                    licznik++;
                    // With 3 books per shelf, books 1 to 3 fill positions 1 to 3. The fourth makes
                    // licznik 4, which equals 3+1, so it resets to 1 and a second shelf is
                    // created.
                    if (licznik == Ustawienia.IloscKsiazekNaPolce + 1)
                    {
                        //polka jest pelna, zacznij nowa
                        licznik = 1;
                        numerPolki++;
                        p = StworzKasete(numerPolki, numerPolki, pr.Nazwa, pr.NazwaGrupy);
                    }
                    p.PoprzedniForm = this;
                    p.wstawKsiazke(licznik, pi, pi.IdProduktRodzic, jestPolaczenieZWs);
                }
                return;
            }
            DateTime dataWyslania = new DateTime();
            Dictionary<int, int> slownikHarmonogramow = new Dictionary<int, int>();
            // The starting date or schedule is chosen per group before the loop. Any other group
            // throws after the first shelf already exists.
            if (pr.Grupa == 3)
            {
                //To jest gazeta
                dataWyslania = Mechanizmy.pierwszyPoniedzialekLubCzwartek(rok);
            }
            else if (pr.Grupa == 1)
            {
                //to jest czasopismo, ustal harmonogram wysylek
                slownikHarmonogramow = Mechanizmy.pobierzHarmonogramWysylekCzasopism(pr.IdProdukt);
            }
            else if (pr.Grupa == 2 && pr.IdProdukt == 1)
            {
                slownikHarmonogramow = Mechanizmy.pobierzHarmonogramWysylekCzasopism(pr.IdProdukt);
            }
            else
            {
                throw new Exception("Nie dopracowano podkategorii produktu. Niedopracowano");
            }
            // idSerii runs from 1 to the yearly count and becomes each issue's series number.
            for (int idSerii = 1; idSerii <= iloscProduktowWRoku; idSerii++)
            {
                if (pr.Grupa == 3)
                {
                    //To jest gazeta
                    if (idSerii > 1)
                    {
                        // Each newspaper date comes from the previous one, so the dates form a
                        // chain that depends on loop order. The first issue keeps the starting
                        // date.
                        dataWyslania = Mechanizmy.pobierzDateWydaniaDlaGazety(dataWyslania);
                    }
                }
                else if (pr.Grupa == 1)
                {
                    //to jest czasopismo, pobierz date z harmonogramu wysylek
                    dataWyslania = Mechanizmy.pobierzDateWydaniaDlaCzasopisma(slownikHarmonogramow, idSerii, rok);
                }
                else if (pr.Grupa == 2 && pr.IdProdukt == 1)
                {
                    // Periodical dates are computed independently for each series number from the
                    // schedule dictionary.
                    dataWyslania = Mechanizmy.pobierzDateWydaniaDlaCzasopisma(slownikHarmonogramow, idSerii, rok);
                }
                else
                {
                    throw new Exception("Nie dopracowano podkategorii produktu. Niedopracowano");
                }
                licznik++;
                if (licznik == Ustawienia.IloscKsiazekNaPolce + 1)
                {
                    //polka jest pelna, zacznij nowa
                    licznik = 1;
                    numerPolki++;
                    p = StworzKasete(numerPolki, numerPolki, pr.Nazwa, pr.NazwaGrupy);
                }
                p.PoprzedniForm = this;
                // Each issue is copied from the parent's fields with this year, the series number,
                // the computed date and the yearly count as total, instead of being read from the
                // database.
                Produkt wydanie = new Produkt(pr.Indeks, 0, pr.Nazwa, pr.NazwaSkrocona, iloscProduktowWRoku, pr.Miniatura, pr.MiniaturaNieaktywna, pr.Grupa, pr.PrzedrostekDopelniacza, idProduktRodzic, rok, idSerii, pr.NumerCalkowity, dataWyslania, pr.IloscStron, pr.PowiazaneProdukty, pr.StatusPobrania, pr.PublikacjaDarmowa, pr.PobieranaZDodatkami, pr.Sciezka, pr.IdTyp, pr.NazwaGrupy, null, null, null);
                p.wstawKsiazke(licznik, wydanie, wydanie.IdProduktRodzic, jestPolaczenieZWs);
            }
        }

        //Tworzy i zwraca nową półkę gotową do dodania kasety
        private Polka StworzKasete(int numerPozycji, int numerPozycjiNaPolce, string nazwa, string nazwaDopelniacz)
        {
            // Only position 1 uses the constructor that takes the group and product names.
            Polka polka = null;
            if (numerPozycji == 1)
            {
                // pierwsza półka z nazwą
                polka = new Polka(nazwaDopelniacz, nazwa);
            }
            else
            {
                polka = new Polka();
            }
            // The name carries the position, for example "polka -s 2" for the second shelf.
            polka.Name = "polka -s " + numerPozycji;
            polka.Dock = DockStyle.Bottom;
            polka.TabIndex = numerPozycji;
            polka.PoprzedniForm = this;
            Mechanizmy.SetDoubleBuffered(polka);
            // miniatura_Click casts its sender to Ksiazka, so this event is expected to be raised
            // with the clicked book as sender.
            polka.OnClick += new EventHandler(miniatura_Click);
            p_Polki.Controls.Add(polka);
            p_GornyPanelRegalu.Refresh();
            return polka;
        }

        private void OtworzOknoPublikacje(OknoGlowne oknoGlowne, Produkt p)
        {
            try
            {
                // When called from another thread, the method re-enters itself through this form's
                // Invoke so the else branch runs on the UI thread.
                if (oknoGlowne.InvokeRequired)
                {
                    Invoke(new Action<OknoGlowne, Produkt>(OtworzOknoPublikacje), oknoGlowne, p);
                }
                else
                {
                    oknoGlowne.OtworzOknoKsiazka(p);
                    // After the book window opens, the shelf closes itself.
                    Close();
                }
            }
            catch (Exception ex)
            {
                MyError.Pokaz("Problem techniczny.", ex.Message, "OknoRegal");
            }

        }

        #region EventHandlery
        protected void miniatura_Click(object sender, EventArgs e)
        {
            //to tutaj wejdzie po kliknieciu na ksiazke na polce
            try
            {
                this.Cursor = Cursors.WaitCursor;

                Ksiazka k = sender as Ksiazka;
                OknoGlowne oknoGlowne = (OknoGlowne)MdiParent;

                // An active book opens the stored copy when the database has one and the download
                // window otherwise.
                if (k.Aktywna)
                {
                    //gdy publikacji nie ma w bazie, otworz okno pobierania
                    Produkt CurrentPublikacja = Produkt.PobierzProduktZBazy(k.Produkt.Id);
                    if (CurrentPublikacja != null)
                    {
                        OtworzOknoPublikacje(oknoGlowne, CurrentPublikacja);
                    }
                    else
                    {
                        oknoGlowne.OtworzOknoPobieraniaPublikacji(k.Produkt);
                    }
                }
                else
                {
                    // An inactive book opens the download window only if its release date is on or
                    // before the cutoff returned for its group; a later date shows the message
                    // instead.
                    if (k.Produkt.DataWydania <= Mechanizmy.dataPokazPobierz(k.Produkt.Grupa))
                    {
                        oknoGlowne.OtworzOknoPobieraniaPublikacji(k.Produkt);
                    }
                    else
                    {
                        MyKomunikatWebBrowser.Pokaz("Publikacja Archiwalna", "Ta publikacja została już wydana. Jeżeli chcesz ją otrzymać, prosimy o kontakt z Wydawnictwem.", 0, "OK");
                    }
                }
            }
            catch (Exception b)
            {
                MyError.Pokaz("Problem techniczny.", b.Message, "OknoRegal");
            }
            finally
            {
                // The finally block restores the cursor even when opening throws.
                this.Cursor = Cursors.Default;
            }           
        }

        protected void miniatura_MouseEnter(object sender, EventArgs e)
        {
            Ksiazka k = sender as Ksiazka;
            Point mp = new Point(1, 1);
            try
            {
                // If the conversion fails, Point.Empty marks the failure and the tooltip is
                // skipped. A cursor exactly at the form origin is skipped the same way.
                mp = this.PointToClient(Cursor.Position);
            }
            catch
            {
                mp = Point.Empty;
            }
            if (mp != Point.Empty)
            {
                chmurka.pokazChmurke(this, mp, k.Produkt.Nazwa, "");
            }
        }

        protected void miniatura_MouseLeave(object sender, EventArgs e)
        {
            //tutaj wejdzie jak ktos zjedzie z myszka z twardzielka ksiazki
            Ksiazka k = sender as Ksiazka;
            Point mp = Point.Empty;
            try
            {

                mp = this.PointToClient(Cursor.Position);
            }
            catch
            {
                mp = Point.Empty;
            }

            // The tooltip is hidden even when the position could not be read; it then receives
            // Point.Empty.
            chmurka.ukryjChmurke(k, mp);
        }
        #endregion

        private void OknoRegal_Load(object sender, EventArgs e)
        {
            // The cover check runs first and may block on its modal dialog before any shelf
            // exists.
            AktualizujOkladki();
            OknoGlowne oknoGlowne = (OknoGlowne)MdiParent;
            Form[] okna = oknoGlowne.MdiChildren;
            // Only one MDI child stays open: every other child window of the main window is closed
            // and disposed, so this shelf replaces whatever was showing.
            for (int i = 0; i < okna.Length; i++)
            {
                Form okno = okna[i];
                if (okno != this)
                {
                    okno.Close();
                    okno.Dispose();
                }
            }
            // Hides the caption buttons of this MDI child.
            this.ControlBox = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            UstawPolki(idprodukt, rok, idTyp);
            // Added after all shelves, so it is the last control in p_Polki.
            PolkaSpod pSP = new PolkaSpod();
            pSP.Dock = DockStyle.Bottom;
            p_Polki.Controls.Add(pSP);
            this.Controls.Add(chmurka);
            Mechanizmy.SetDoubleBuffered(this);
            p_GornyPanelRegalu.Refresh();
            p_Polki.Refresh();
            // The main window's menu is set from this form's Name once the shelves are built.
            oknoGlowne.UstawMenu(this.Name);
        }

        private void przelacznikRocznik_OnClickPrzelacznikRokNext(object sender, EventArgs e)
        {
            // Both directions use the same rebuild; the target year is whatever
            // przelacznikRocznik.Rok holds when the event fires.
            Zamknijinicjalizujpokaz();
        }

        private void przelacznikRocznik_OnClickPrzelacznikRokPrev(object sender, EventArgs e)
        {
            Zamknijinicjalizujpokaz();
        }

        private void Zamknijinicjalizujpokaz()
        {
            OknoRegal okno;
            // The new form is created and given MdiParent before this one closes, while MdiParent
            // can still be read.
            okno = new OknoRegal(idprodukt, przelacznikRocznik.Rok, idTyp);
            okno.WindowState = FormWindowState.Minimized;
            okno.MdiParent = MdiParent;
            this.Close();
            // Showing the new form runs its Load, which also closes any other MDI children, before
            // it is brought to the front and maximized.
            okno.Show();
            okno.TopMost = true;
            okno.WindowState = FormWindowState.Maximized;

        }

        private void p_GornyPanelRegalu_SizeChanged(object sender, EventArgs e)
        {
            // Pending window messages are processed so the shelves repaint while the panel resizes
            // or scrolls.
            Application.DoEvents();
        }

        private void p_GornyPanelRegalu_Scroll(object sender, ScrollEventArgs e)
        {
            Application.DoEvents();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's components container when it was created, then lets the base
            // form dispose its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
