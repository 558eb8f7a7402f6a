using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EWydanieBaza.Entities;
using EWydanieUstawienia;

namespace EWydanie
{
    /// <summary>
    /// Shelf panel that lays out titles, separators, a back button, issue books and cover
    /// thumbnails, and forwards their click and hover events to the containing window through its
    /// own events.
    /// </summary>
    public class Polka : UserControl
    {
        Form poprzedniForm_;
        int rok_;
        private System.ComponentModel.IContainer components = null;
        #region Konstruktory

        public Polka()
        {
            this.InitializeComponent();

            //włączamy opcję dwubuforowania
            this.DoubleBuffered = true;
            //ustawiamy styl i włączamy go
            this.SetStyle(
                ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                , true);
        }

        public Polka(Dictionary<string, int> slownikNazw)
        {
            this.InitializeComponent();

            //włączamy opcję dwubuforowania
            this.DoubleBuffered = true;
            //ustawiamy styl i włączamy go
            this.SetStyle(
                ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                , true);

            //     Pobiera i wypisuje elementy słownika.
            //     Między kolejnymi elementami słownika wstawia separator.
            var licznik = 0;
            // Dictionary keys become the title texts and the values their x offsets, so the order
            // of insertion decides which names get a separator.
            foreach (var kvp in slownikNazw)
            {
                this.wstawiacz_nazw(kvp);
                // The first name never gets a separator; every later name adds one 25 px before its
                // own title, e.g. a title at x 815 gets its separator at x 790.
                if (licznik > 0 && licznik < slownikNazw.Count)
                {
                    this.wstaw_separator(kvp.Value - 25);
                }

                licznik++;
            }
        }

        /// <summary>
        /// Konstruktor - parametryzowany
        /// </summary>
        public Polka(string grupa, string nazwaProduktu)
        {
            this.InitializeComponent();

            //włączamy opcję dwubuforowania
            this.DoubleBuffered = true;
            //ustawiamy styl i włączamy go
            this.SetStyle(
                ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                , true);

            //     Generuje tytuł z grupą i nazwą na górze regału.
            wstaw_nazwe(grupa, nazwaProduktu);
        }
        #endregion

        #region Powrot
        public Form PoprzedniForm
        {
            set { poprzedniForm_ = value; }
        }

        public int Rok
        {
            set { rok_ = value; }
            get { return rok_; }
        }

        /// \brief Metoda dodaje kontrolkę powrotu do poprzedniego form'a.
        private void dodaj_powrot()
        {
            PictureBox grafikaCiemna = new PictureBox(); 

            grafikaCiemna.Image = (Image)EWydanie.Properties.Resources.powrot_off;
            grafikaCiemna.Size = grafikaCiemna.Image.Size;
            grafikaCiemna.BackColor = Color.Transparent;
            grafikaCiemna.Location = new Point(5, 0);
            grafikaCiemna.Name = "powrot" + Guid.NewGuid();
            grafikaCiemna.Parent = this;
            grafikaCiemna.Cursor = Cursors.Hand;

            //Zabezpieczenie przed podwójnym podpięciem zdarzeń
            grafikaCiemna.MouseClick -= new MouseEventHandler(powrot_MouseClick);
            grafikaCiemna.MouseClick += new MouseEventHandler(powrot_MouseClick);
            grafikaCiemna.MouseEnter -= new EventHandler(powrot_MouseEnter);
            grafikaCiemna.MouseEnter += new EventHandler(powrot_MouseEnter);
            grafikaCiemna.MouseLeave -= new EventHandler(powrot_MouseLeave);
            grafikaCiemna.MouseLeave += new EventHandler(powrot_MouseLeave);

            this.Controls.Add(grafikaCiemna);
        }

        protected void powrot_MouseClick(Object sender, MouseEventArgs e)
        {
            // The new overview window starts minimized and joins the same MDI parent before the
            // previous form closes. The parent is read before Close, and PoprzedniForm must be set
            // first or this throws.
            var o = new OknoRegalProdukty(Rok);
            o.WindowState = FormWindowState.Minimized;
            o.MdiParent = poprzedniForm_.MdiParent;
            poprzedniForm_.Close();
            o.Show();
            o.TopMost = true;
            // The window is maximized only after Show, so it appears full size on top.
            o.WindowState = FormWindowState.Maximized;
        }
        /// \brief Metoda obsługi zdarzenia najechanie kursorem myszki
        /// na ikonę wstecz
        /// \param serder Nadawca zdarzenia
        /// \param e Parametry zdarzenia
        protected void powrot_MouseEnter(Object sender, EventArgs e)
        {
            (sender as PictureBox).Image = (Image)EWydanie.Properties.Resources.powrot_over;
        }

        /// \brief Metoda obsługi zdarzenia oddalenia kursora myszki
        /// na ikonę wstecz
        /// \param serder Nadawca zdarzenia
        /// \param e Parametry zdarzenia
        protected void powrot_MouseLeave(Object sender, EventArgs e)
        {
            (sender as PictureBox).Image = (Image)EWydanie.Properties.Resources.powrot_off;
        }

        #endregion

        #region Nazwy produktów


        /// <summary>
        /// Wstawia tytuł
        /// </summary>
        private void wstaw_nazwe(string opcjonalnaGrupa, string nazwaProduktu)
        {
            //Wstawia nazwę polski
            var lblNazwaPolski = new TytulPolka(opcjonalnaGrupa, nazwaProduktu);
            lblNazwaPolski.AutoSize = true;
            // The title's width is known only after AutoSize, and it is centred horizontally, e.g.
            // a 200 px title on the 1000 px panel starts at x 500 - 100 = 400.
            lblNazwaPolski.Location = new Point(this.Width / 2 - (lblNazwaPolski.Width + 1) / 2, 3);
            lblNazwaPolski.Name = "lblTytul" + Guid.NewGuid();
            lblNazwaPolski.Parent = this;

            this.Controls.Add(lblNazwaPolski);
        }


        private void wstawiacz_nazw(KeyValuePair<string, int> kvp)
        {
            //Tytuł
            var lblTytul = new TytulPolka("", kvp.Key);
            lblTytul.AutoSize = true;
            lblTytul.Location = new Point(kvp.Value, 3); //Wartość przemieszcza tytuł
            // The control name is built from the key, which the dictionary keeps unique.
            lblTytul.Name = "lblTytul" + kvp.Key;
            lblTytul.Parent = this;


            this.Controls.Add(lblTytul);
        }

        private void wstaw_separator(int Przesuniecie)
        {
            var separator = new PictureBox();
            separator.Image = (Image)EWydanie.Properties.Resources.ResourceManager.GetObject("kreska");
            separator.Size = separator.Image.Size;
            separator.BackColor = Color.Transparent;
            separator.Location = new Point(Przesuniecie, 3);
            separator.Name = "separator" + Guid.NewGuid();
            separator.Parent = this;

            this.Controls.Add(separator);
        }
        #endregion

        #region Książka

        /// <summary>
        /// Wstawiamy ksiązkę
        /// </summary>
        /// <param name="numerPozycjiNaPolce">Wyliczona morzycja na półce</param>
        /// <param name="produkt">Obiekt reprezentujący produkt</param>
        /// <param name="idProdukt">Id produktu</param>
        public void wstawKsiazke(int numerPozycjiNaPolce, Produkt produkt, int idProdukt,bool jestPolaczenieZWs)
        {
            //Podmienianie produktu na ten z bazy z zachowaniem miniatur przekazanego produktu
            var produktZBazy = Produkt.PobierzProduktZBazy(idProdukt, produkt.NumerWRoku, produkt.Rok, produkt.IdTyp);
            // When the database has no matching record, the passed product is used unchanged;
            // otherwise the database copy replaces it, but the caller's thumbnail paths are kept.
            if (produktZBazy != null)
            {
                String grafika = produkt.Miniatura;
                String grafikaNieaktywna = produkt.MiniaturaNieaktywna;
                produkt = produktZBazy;
                produkt.Miniatura = grafika;
                produkt.MiniaturaNieaktywna = grafikaNieaktywna;
            }

            var ksiazka = new Ksiazka();
            ksiazka.Name = "ksiazka" + produkt.NumerWRoku;

            //Pozycja na grafice
            var pozycjaNaGrafice = new Point(83 - 16 + (numerPozycjiNaPolce - 1) * (ksiazka.Width + 7), 40);
            ksiazka.Location = pozycjaNaGrafice;
            ksiazka.PobracOkladke = jestPolaczenieZWs;

            //Właściwość ksiązki
            ksiazka.Produkt = produkt;

            //Definicja akcji
            ksiazka.Cursor = Cursors.Hand;

            ksiazka.OnClick += this.Ksiazka_Click ;
            ksiazka.OnMouseEnter += this.miniatura_MouseEnter;
            ksiazka.OnMouseLeave += this.miniatura_MouseLeave;

            ksiazka.Parent = this;
            ksiazka.PobracOkladke = false;

            //Aktywna jest tylko spakowana publikacja, której plik istnieje
            if (produkt.StatusPobrania != Klasy.Publikacja.PlikPublikacji.Spakowany ||
                !Klasy.Publikacja.JestPlikPublikacji(produkt))
            {
                ksiazka.Aktywna = false;
                return;
            }

            ksiazka.Aktywna = true;

            //Ustawiamy domyślną lokalizację paczek publikacji
            Klasy.Mechanizmy.setSciezkaLokalizacjaPublikacji(produkt, Ustawienia.RozszerzenieSpakowanegoArchiwum);
        }

        /// <summary>
        /// Metoda wstawiając miniaturę produktu.
        /// Identyfikuje id miniatury.
        /// Uzupełnia właściwości miniatury jak nazwa, miniatura czy toolTipText.
        /// </summary>
        /// <param name="id">Id kolejnego prduktu</param>
        /// <param name="produktItem">Produkt pobrany z bazy</param>
        /// <param name="rok">Rok wydania produktu</param>
        /// <param name="aktywny">Czy produkt jest aktywny</param>
        /// <param name="pozycjaMiniatury">Przesunięcie w poziomie </param>
        /// <param name="nazwaProduktu">Wartość nazwa produktu - w cele wyświetlenia chmurki produktu</param>
        /// <param name="jestPolaczenieZWs">Czy jest połączenie z usługą sieciową</param>
        /// <returns>Zwraca przesunięcie dla następnej miniatury</returns>
        public int wstawMiniatureProduktu(int id, Produkt produktItem, int rok, bool aktywny, int pozycjaMiniatury,
                                             Klasy.Klasy.ChmurkaTresc nazwaProduktu, bool jestPolaczenieZWs)
        {
            var miniatura = new MiniaturaProduktu();
            miniatura.Name = "miniatura" + id;
            miniatura.Id = id;
            Image wizualnaOkladka = null;

            miniatura.JestPolaczenieZWs = jestPolaczenieZWs;
            miniatura.Produkt = produktItem;

            wizualnaOkladka = (new EWydanie.EWydanieWs.EWydanieWs()).WyswietlNajnowszaPobranaOkladke(produktItem, rok);
            miniatura.Miniatura = wizualnaOkladka;

            miniatura.IdProdukt = produktItem.IdProdukt;
            miniatura.Rok = rok;
            miniatura.IdTyp = produktItem.IdTyp;

            miniatura.Nazwa = nazwaProduktu;

            miniatura.Enabled = aktywny;

            //Podwójna busforowanie - omija migotanie podczas przerysowania miniatur
            Klasy.Mechanizmy.SetDoubleBuffered(miniatura);

            //Pozycjonowanie gazety
            const int INCREMENT_POZYCJA = 1;
            // Ids 0 and 1 stay at the given offset, and any higher id moves one step to the right
            // of it.
            var mnoznikPozycji = id <= 1 ? 0 : INCREMENT_POZYCJA;
            // The returned value is the next call's starting offset, e.g. starting at 10 with a 90
            // px thumbnail, id 2 lands at 10 + 97 = 107.
            var pozycja = pozycjaMiniatury + (miniatura.Width + 7)*mnoznikPozycji;
            // Thumbnails are bottom-aligned with a 9 px margin, so they follow the panel height
            // rather than the books' fixed y of 40.
            var coordinate = new Point(pozycja, this.Height - miniatura.Height - 9);
            miniatura.Location = coordinate;

            //Dodawanie obłusgi zdarzeń myszy
            miniatura.OnClick += new EventHandler(Ksiazka_Click);
            miniatura.OnMouseEnter += new EventHandler(miniatura_MouseEnter);
            miniatura.OnMouseLeave += new EventHandler(miniatura_MouseLeave);

            dodajKontrolke(this, miniatura);
            return pozycja;
        }

        /// <summary>
        /// Dodaje kontrolkę do kontenera z wątku, który jest jego właścicielem
        /// </summary>
        private void dodajKontrolke(Control rodzic, Control kontrolka)
        {
            // When called from another thread, the call is re-run through Invoke on this panel's
            // thread, because controls may only be added on the thread that owns them.
            if (rodzic.InvokeRequired)
            {
                this.Invoke(new Action<Control, Control>(dodajKontrolke), new object[] { rodzic, kontrolka });
                return;
            }

            rodzic.Controls.Add(kontrolka);
        }
        #endregion




        public event EventHandler OnMouseEnter;

        /// <summary>
        /// Metoda wyzwalana przez przeciągnięty kursor myszy
        /// Wyzwala dodatkową właściwośc  - ChmurkaNosnika
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void miniatura_MouseEnter(object sender, EventArgs e)
        {
            if (OnMouseEnter!=null)
            {
                OnMouseEnter(sender, EventArgs.Empty);
            }
        }

        public event EventHandler OnMouseLeave;

        private void miniatura_MouseLeave(object sender, EventArgs e)
        {
            if (OnMouseLeave!=null)
            {
                OnMouseLeave(sender, EventArgs.Empty);
            }
        }

        public event MouseEventHandler OnMouseMove;

        private void miniatura_MouseMove(object sender, MouseEventArgs e)
        {
            //Wykonujemy akcję zapisaną w REgalKsiążki OnMouseMove
            if (OnMouseMove != null)
            {
                OnMouseMove(sender, e);
            }
        }

        /// <summary>
        /// Metoda dostaje zdarzenie z Argument'ami argumentów myszy
        /// Argumenty myszy idzie przechwytywać w metodzie dostającej argument myszy jako argument
        /// </summary>
        /// <param name="sender">Właściciel zdarzenia uniwersalny</param>
        /// <param name="e">Właścicel zdarzenia myszy</param>
        public event EventHandler OnClick;
        /// <summary>
        /// Clicks on books and on thumbnails both go through here, so subscribers tell them apart
        /// by the sender.
        /// </summary>
        void Ksiazka_Click(object sender, EventArgs e)
        {
            //Wykonujemy akcję zapisaną w REgalKsiazek OnClick
            if (OnClick != null)
            {
                OnClick(sender, EventArgs.Empty);
            }
        }

        private void Polka_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wyzwalacz dla pustej kontrolki obsługa do pętli Aplication.DoEvents w RegalProduktów.cs
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Polka_SizeChanged(object sender, EventArgs e)
        {
            // Each resize pumps the pending window messages so the shelf repaints while the outer
            // layout loop is still running.
            System.Windows.Forms.Application.DoEvents();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Polka));
            this.SuspendLayout();
            // 
            // Polka
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.DoubleBuffered = true;
            this.Name = "Polka";
            this.Size = new System.Drawing.Size(1000, 250);
            this.Load += new System.EventHandler(this.Polka_Load);
            this.SizeChanged += new System.EventHandler(this.Polka_SizeChanged);
            this.ResumeLayout(false);
        }
    }
}
