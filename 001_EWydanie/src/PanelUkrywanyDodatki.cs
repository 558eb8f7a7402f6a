/*
 * A sliding side panel for WinForms that shows cover controls for the products related to a
 * selected product. A fixed button strip docked on the left toggles the panel. PokazUkryj flips
 * the expanded flag and enables one of two 10 ms timers. Each timer tick moves the content panel's
 * width 10 px toward its target width and resizes the whole control to that width plus the strip.
 * PokazDodatki fills the panel once produktZaznaczony is set, and clicks on any cover are passed
 * on through the OnClick event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using EWydanieBaza;
using EWydanieBaza.Entities;
using EWydanieUstawienia;
using Klasy;

namespace EWydanie
{
    /// <summary>
    /// Klasa panelu prezentującego dodatki promowane na stronie danej książki.
    /// </summary>
    public class PanelUkrywanyDodatki : UserControl
    {
        #region <Prywatnie>

        /// <summary>
        /// Flipped as soon as the toggle starts, so it holds the target state rather than the
        /// current width; the hover handlers and Load read it.
        /// </summary>
        private bool _Rozwiniety = false; // Zmienna przetrzymująca o rozwinięciu lub nie panelu.

        /// <summary>
        /// Collapse and expand targets for the content panel's width; the expand target excludes
        /// the button strip.
        /// </summary>
        private int szerokoscCalkowitaPanelu, szerokoscCalkowitaZawartoscPanelu; // Zmienna przetrzymująca szerokości paneli.

        /// <summary>
        /// Read by PokazDodatki for its PowiazaneProdukty, so it must be set before that call.
        /// </summary>
        public Produkt produktZaznaczony; // Produkt , którego dodatki promowane są prezentowane na panelu.

        #region <Poszczególne EventHandler'y np. OnClick EventHandler'y itd. >

        // EventHandler'y overowania oraz opuszczania panelu
        #region <OnMouse>

        /// <summary>
        /// Overowanie boxika ze strzałeczką - najechanie myszką.
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        private void OnMouseOverPictureBox(object sender, EventArgs e)
        {
            // The white variant marks hover; the arrow direction follows the target state.
            if (this._Rozwiniety)            
                picStrzalka.Image = EWydanie.Properties.Resources.strzalka_w_prawo_panel_whit;             
            else            
                picStrzalka.Image = EWydanie.Properties.Resources.strzalka_w_lewo_panel_white;                        
        }

        /// <summary>
        /// Overowanie boxika ze strzałeczką - zjechanie myszką.
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        private void OnMouseLeavePictureBox(object sender, EventArgs e)
        {
            if (this._Rozwiniety)
                picStrzalka.Image = EWydanie.Properties.Resources.strzalka_w_prawo_panel;
            else            
                picStrzalka.Image = EWydanie.Properties.Resources.strzalka_w_lewo_panel;          
        }

        #endregion

        /// <summary>
        /// Kliknięcie w przycisk panelu - rozwinięcie lub zwinięcie panelu.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPrzyciskClick(object sender, EventArgs e)
        {
            // The strip, the caption picture and the arrow all route clicks here.
            PokazUkryj();
        }

        /// <summary>
        /// Zmiana dodatków regulowana kliknięciem w okładkę danego dodatku.
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        #region <Łączenie EventHandler'ów>

        private void OnKontrolkaClick(object sender, EventArgs e)
        {
            // Passes on the clicked cover as sender, so subscribers can tell which one was
            // clicked; nothing happens when no one subscribes.
            if (OnClick != null)
                this.OnClick(sender, EventArgs.Empty);
        }

        public event EventHandler OnClick; // EventHandler wykonujący daną akcję po zmianie rozkładu okładek.
        #endregion

        #endregion

        #region <Timery do animacji>

        /// <summary>
        /// Timer, który zezwala na wykonywanie opadania panelu w dół.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTimerOpadnij(object c, EventArgs e)
        {
            // Shrinks by 10 px per tick, e.g. from 194 toward a target of 40: 184, 174 … 44, then
            // 34 is clamped to 40 and the timer stops.
            int nowaSzerokosc = panelZawartosc.Width - 10;

            if (nowaSzerokosc <= this.szerokoscCalkowitaPanelu)
            {
                timerOpadanie.Enabled = false;
                nowaSzerokosc = this.szerokoscCalkowitaPanelu;
            }

            picStrzalka.Image = EWydanie.Properties.Resources.strzalka_w_lewo_panel;
            panelZawartosc.Width = nowaSzerokosc;
            // The strip is docked left and the content fills the rest, so the outer width is the
            // content width plus the strip.
            this.Width = nowaSzerokosc + panelPrzycisk.Width;
        }

        /// <summary>
        /// Timer, który zezwala na wykonywanie rozwijania panelu.
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        private void OnTimerRozwin(object c, EventArgs e)
        {
            // Grows by 10 px per tick, e.g. 184 then 194; once it reaches 194 against a 194
            // target, the timer stops on that exact width.
            int nowaSzerokosc = panelZawartosc.Width + 10;

            if (nowaSzerokosc >= this.szerokoscCalkowitaZawartoscPanelu)
            {
                timerRozwijanie.Enabled = false;
                nowaSzerokosc = this.szerokoscCalkowitaZawartoscPanelu;
            }

            picStrzalka.Image = EWydanie.Properties.Resources.strzalka_w_prawo_panel;
            panelZawartosc.Width = nowaSzerokosc;
            this.Width = nowaSzerokosc + panelPrzycisk.Width;
        }

        #endregion

        /// <summary>
        /// Exactly one timer is left enabled, so a click mid-animation stops the running timer and
        /// reverses from the current width.
        /// </summary>
        public void PokazUkryj()
        {
            timerOpadanie.Enabled = this._Rozwiniety;
            timerRozwijanie.Enabled = !this._Rozwiniety;

            this._Rozwiniety = !this._Rozwiniety;
        }

        /// <summary>
        /// Wyświetlenie na panelu okładek dodatków powiązanych z zaznaczonym produktem.
        /// </summary>
        public void PokazDodatki()
        {
            // Related products are laid out in descending IdProdukt order.
            IOrderedEnumerable<Produkt> powiazaneProdukty = produktZaznaczony.PowiazaneProdukty.OrderByDescending(p => p.IdProdukt);
            // Counts the covers placed, for their vertical slots; hidden products don't count, but
            // a product missing from the database still takes a slot.
            int numer = 0;

            // One session serves every lookup in the loop and is disposed afterwards.
            using (NHibernate.ISession sesja = NHibernateSessionManager.Instance.GetSession())
            {
                foreach (Produkt powiazany in powiazaneProdukty)
                {
                    // Skipped only when the product is both on the hidden list and in group 2.
                    if (Ustawienia.ListaProduktowNieWyswietlaj.Contains(powiazany.IdProdukt) && powiazany.Grupa == 2)
                        continue;

                    Produkt dodatek = Produkt.PobierzProduktZBazy(powiazany.Id, sesja);
                    numer++;

                    if (dodatek == null)
                        continue;

                    // A cover is active only if its download status is 1 and its publication file
                    // exists.
                    bool aktywna = dodatek.StatusPobrania == 1 && Publikacja.JestPlikPublikacji(dodatek);

                    Ksiazka ksiazka = new Ksiazka();
                    // Slot y = height·(n−1) + 20·n; with height 150, slot 1 sits at 20 and slot 2
                    // at 190, leaving 20 px gaps.
                    Point polozenie = new Point(Ustawienia.SzerokoscOdstepuMiniatury + 10, ksiazka.Height * (numer - 1) + 20 * numer);
                    ksiazka.Name = "ksiazka" + dodatek.NumerWRoku.ToString();
                    ksiazka.Location = polozenie;
                    ksiazka.Produkt = dodatek;
                    ksiazka.Cursor = Cursors.Hand;
                    ksiazka.Name = "dodatek" + dodatek.IdProdukt.ToString();
                    ksiazka.OnClick += new EventHandler(OnKontrolkaClick);
                    Mechanizmy.SetDoubleBuffered(ksiazka);
                    ksiazka.PobracOkladke = true;
                    ksiazka.Aktywna = aktywna;
                    ksiazka.Parent = this;
                    panelDodatki.Controls.Add(ksiazka);
                }
            }
        }

        #region <Właściwości>

        
        public bool Rozwiniety
        {
            get { return _Rozwiniety; }
            // Changes the state without animation and sets the content width to the expand target;
            // Load later widens the control when the flag is true.
            set { _Rozwiniety = value; panelZawartosc.Width = szerokoscCalkowitaZawartoscPanelu; }
        }
     
        /// <summary>
        /// Właściwość służaca do przechowywania ogólnej szerokość panelu.
        /// </summary>
        public int SzerokoscPanelZawartosc
        {
            set
            {
                // Reads the current strip width, so set SzerokoscPanelPrzycisk first; e.g. 231 −
                // 37 = 194.
                this.szerokoscCalkowitaZawartoscPanelu = value - this.panelPrzycisk.Width;
            }
        }
        
        /// <summary>
        /// Właściwość służaca do przechowywania szerokości panelu z przyciskiem.
        /// </summary>
        public int SzerokoscPanelPrzycisk
        {
            set 
            {
                panelPrzycisk.Width = value;
            }
        }
        
        #endregion

        /// <summary>
        /// Konstruktor klasy.
        /// </summary>
        public PanelUkrywanyDodatki(Produkt _produktZaznaczony)
        {
            InitializeComponent();

            // With the designer sizes, 231 − 37 gives 194, the content panel's designer width.
            this.szerokoscCalkowitaZawartoscPanelu = this.Width - panelPrzycisk.Width;

            picStrzalka.Image = EWydanie.Properties.Resources.strzalka_w_prawo_panel;
            // Fits the box to the image so that the vertical centering uses the real image height.
            picStrzalka.Size = picStrzalka.Image.Size;
            panelPrzycisk.BackColor = Color.FromArgb(128,128,128);
            // The covers aren't loaded here; the caller must call PokazDodatki.
            produktZaznaczony = _produktZaznaczony;
        }

        protected override void Dispose(bool disposing)
        {
            // The components container owns both timers, so disposing it stops them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region <Kod generowany przez projektant składników>

        /// <summary>
        /// Metoda wymagana do obsługi projektanta - nie należy modyfikować 
        /// zawartości tej metody z edytorem kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timerRozwijanie = new System.Windows.Forms.Timer(this.components);
            this.timerOpadanie = new System.Windows.Forms.Timer(this.components);
            this.panelZawartosc = new System.Windows.Forms.Panel();
            this.panelKontener = new System.Windows.Forms.Panel();
            this.panelDodatki = new System.Windows.Forms.Panel();
            this.panelOkladki = new System.Windows.Forms.Panel();
            this.lblPanelBtn = new System.Windows.Forms.Label();
            this.panelPrzycisk = new System.Windows.Forms.Panel();
            this.picOfirta = new System.Windows.Forms.PictureBox();
            this.picStrzalka = new System.Windows.Forms.PictureBox();
            this.panelZawartosc.SuspendLayout();
            this.panelKontener.SuspendLayout();
            this.panelOkladki.SuspendLayout();
            this.panelPrzycisk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOfirta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStrzalka)).BeginInit();
            this.SuspendLayout();
            // 
            // timerRozwijanie
            // 
            this.timerRozwijanie.Interval = 10;
            this.timerRozwijanie.Tick += new System.EventHandler(this.OnTimerRozwin);
            // 
            // timerOpadanie
            // 
            this.timerOpadanie.Interval = 10;
            this.timerOpadanie.Tick += new System.EventHandler(this.OnTimerOpadnij);
            // 
            // panelZawartosc
            // 
            this.panelZawartosc.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panelZawartosc.Controls.Add(this.panelKontener);
            this.panelZawartosc.Controls.Add(this.panelOkladki);
            this.panelZawartosc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelZawartosc.Location = new System.Drawing.Point(37, 0);
            this.panelZawartosc.Name = "panelZawartosc";
            this.panelZawartosc.Size = new System.Drawing.Size(194, 558);
            this.panelZawartosc.TabIndex = 0;
            // 
            // panelKontener
            // 
            this.panelKontener.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panelKontener.AutoScroll = true;
            this.panelKontener.Controls.Add(this.panelDodatki);
            this.panelKontener.Location = new System.Drawing.Point(0, 7);
            this.panelKontener.Name = "panelKontener";
            this.panelKontener.Size = new System.Drawing.Size(193, 551);
            this.panelKontener.TabIndex = 2;
            // 
            // panelDodatki
            // 
            this.panelDodatki.AutoSize = true;
            this.panelDodatki.Location = new System.Drawing.Point(11, 6);
            this.panelDodatki.Name = "panelDodatki";
            this.panelDodatki.Size = new System.Drawing.Size(162, 229);
            this.panelDodatki.TabIndex = 0;
            // 
            // panelOkladki
            // 
            this.panelOkladki.Controls.Add(this.lblPanelBtn);
            this.panelOkladki.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOkladki.Location = new System.Drawing.Point(0, 0);
            this.panelOkladki.Name = "panelOkladki";
            this.panelOkladki.Size = new System.Drawing.Size(194, 10);
            this.panelOkladki.TabIndex = 1;
            // 
            // lblPanelBtn
            // 
            this.lblPanelBtn.AutoSize = true;
            this.lblPanelBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPanelBtn.Location = new System.Drawing.Point(5, 9);
            this.lblPanelBtn.Name = "lblPanelBtn";
            this.lblPanelBtn.Size = new System.Drawing.Size(0, 16);
            this.lblPanelBtn.TabIndex = 0;
            // 
            // panelPrzycisk
            // 
            this.panelPrzycisk.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.panelPrzycisk.Controls.Add(this.picOfirta);
            this.panelPrzycisk.Controls.Add(this.picStrzalka);
            this.panelPrzycisk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelPrzycisk.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelPrzycisk.Location = new System.Drawing.Point(0, 0);
            this.panelPrzycisk.Name = "panelPrzycisk";
            this.panelPrzycisk.Size = new System.Drawing.Size(37, 558);
            this.panelPrzycisk.TabIndex = 1;
            this.panelPrzycisk.Click += new System.EventHandler(this.OnPrzyciskClick);
            this.panelPrzycisk.MouseEnter += new System.EventHandler(this.OnMouseOverPictureBox);
            this.panelPrzycisk.MouseLeave += new System.EventHandler(this.OnMouseLeavePictureBox);
            // 
            // picOfirta
            // 
            this.picOfirta.Image = global::EWydanie.Properties.Resources.dodatki_napis;
            this.picOfirta.Location = new System.Drawing.Point(3, 7);
            this.picOfirta.Name = "picOfirta";
            this.picOfirta.Size = new System.Drawing.Size(14, 107);
            this.picOfirta.TabIndex = 1;
            this.picOfirta.TabStop = false;
            this.picOfirta.Click += new System.EventHandler(this.OnPrzyciskClick);
            this.picOfirta.MouseEnter += new System.EventHandler(this.OnMouseOverPictureBox);
            this.picOfirta.MouseLeave += new System.EventHandler(this.OnMouseLeavePictureBox);
            // 
            // picStrzalka
            // 
            this.picStrzalka.Location = new System.Drawing.Point(2, 254);
            this.picStrzalka.Name = "picStrzalka";
            this.picStrzalka.Size = new System.Drawing.Size(14, 24);
            this.picStrzalka.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picStrzalka.TabIndex = 0;
            this.picStrzalka.TabStop = false;
            this.picStrzalka.Click += new System.EventHandler(this.OnPrzyciskClick);
            this.picStrzalka.MouseEnter += new System.EventHandler(this.OnMouseOverPictureBox);
            this.picStrzalka.MouseLeave += new System.EventHandler(this.OnMouseLeavePictureBox);
            // 
            // PanelUkrywanyDodatki
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.Controls.Add(this.panelZawartosc);
            this.Controls.Add(this.panelPrzycisk);
            this.Name = "PanelUkrywanyDodatki";
            this.Size = new System.Drawing.Size(231, 558);
            this.Load += new System.EventHandler(this.PanelUkrywanyDodatki_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.poOdmaalowaniuFormy);
            this.Resize += new System.EventHandler(this.DopasujPictureBoxa);
            this.panelZawartosc.ResumeLayout(false);
            this.panelKontener.ResumeLayout(false);
            this.panelKontener.PerformLayout();
            this.panelOkladki.ResumeLayout(false);
            this.panelOkladki.PerformLayout();
            this.panelPrzycisk.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picOfirta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStrzalka)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The arrow is re-centered on every paint and resize.
        /// </summary>
        private void poOdmaalowaniuFormy(object sender, PaintEventArgs e)
        {
            UstawPolozenieStrzalki();
        }

        private void DopasujPictureBoxa(object sender, EventArgs e)
        {
            UstawPolozenieStrzalki();
        }

        private void UstawPolozenieStrzalki()
        {
            // For example, a height of 558 and an arrow height of 24 give y = 267.
            Point strzalkaPoint = new Point(1, (this.Height - picStrzalka.Height) / 2);

            picStrzalka.Location = strzalkaPoint;
        }

        private void PanelUkrywanyDodatki_Load(object sender, EventArgs e)
        {
            // If the flag was set before loading, the control starts at full width instead of the
            // designer width.
            if (this._Rozwiniety)
                this.Width = szerokoscCalkowitaZawartoscPanelu + panelPrzycisk.Width;
        }

        #endregion

        private Timer timerOpadanie;
        private Panel panelKontener;
        private IContainer components;
        private Timer timerRozwijanie;
        private Panel panelZawartosc;
        private Panel panelOkladki;
        private Panel panelPrzycisk;
        private Panel panelDodatki;
        private Label lblPanelBtn;
        private PictureBox picOfirta;
        private PictureBox picStrzalka;
        #endregion
    }
}
