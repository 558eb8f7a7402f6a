using System;
using System.Windows.Forms;
using System.Drawing;
using EWydanieBaza.Entities;
using System.Collections.Generic;
using System.Linq;

namespace EWydanie
{
    public class PanelUkrywany : UserControl
    {
        //==========================================
        public event EventHandler OnClick;
        //==========================================
        public int SzerokoscPanelZawartosc
        {
            set
            {
                // The setter takes the full open width and keeps only the content part. For
                // example, 272 minus a 37 px strip gives 235.
                mSzerokosc = value - panelPrzycisk.Width;
            }
        }
        //==========================================
        private int mWysokoscOK;
        private int mSzerokosc;//jak duzo moze urosnac panel rozwijany, do jakiej szerokosci
        private bool prawypelny = false;
        //==========================================
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Panel panelZawartosc;
        private System.Windows.Forms.Panel panelPrzycisk;
        private System.Windows.Forms.PictureBox pictureBoxStrzalka;
        private System.Windows.Forms.Label labelNaglowek;
        private System.Windows.Forms.Panel panelNaglowek;
        private System.Windows.Forms.Panel panelLista;
        private System.Windows.Forms.Panel panelPozycje;
        private System.Windows.Forms.PictureBox pictureBoxArchiwum;
        //==========================================
        public int SzerokoscPanelPrzycisk
        {
            set
            {
                panelPrzycisk.Width = value;
            }
        }
        //==========================================
        public PanelUkrywany(Produkt _produktZaznaczony)
        {
            InitializeComponent();
            // With the designer sizes this is 272 - 37 = 235, so the panel opens to its designed
            // width unless SzerokoscPanelZawartosc is set later.
            mSzerokosc = Width - panelPrzycisk.Width;
            pictureBoxStrzalka.Image = global::EWydanie.Properties.Resources.strzalka_w_prawo_panel;
            // The box takes the image's size so the centring in rysujStrzalke uses the real arrow
            // height.
            pictureBoxStrzalka.Size = pictureBoxStrzalka.Image.Size;
            panelPrzycisk.BackColor = Color.FromArgb(128, 128, 128);
            produktZaznaczony = _produktZaznaczony;
        }

        //==========================================
        private void timer1_Tick(object c, EventArgs e)
        {
            // Each 10 ms tick widens the content by 15 px until it reaches mSzerokosc. For
            // example, going from 0 to 235 takes 16 ticks: 15 ticks reach 225, and the 16th gives
            // 240, which is clamped to 235.
            int wieksza = panelZawartosc.Width + 15;

            // The clamp keeps the last step from overshooting, and stopping the timer here ends
            // the animation.
            if (wieksza >= mSzerokosc)
            {
                wieksza = mSzerokosc;
                timer1.Enabled = false;
            }
            pictureBoxStrzalka.Image = global::EWydanie.Properties.Resources.strzalka_w_lewo_panel;
            panelZawartosc.Width = wieksza;
            // The control's own width follows the content so the button strip stays attached at
            // the right edge.
            this.Width = wieksza + panelPrzycisk.Width;
        }

        private void timer2_Tick(object c, EventArgs e)
        {
            int mniejsza = panelZawartosc.Width - 15;
            // Shrinks to mWysokoscOK, which nothing assigns, so it stays 0 and the content closes
            // fully, leaving only the button strip.
            if (mniejsza <= mWysokoscOK)
            {
                mniejsza = mWysokoscOK;
                timer2.Enabled = false;
            }
            pictureBoxStrzalka.Image = global::EWydanie.Properties.Resources.strzalka_w_prawo_panel;
            panelZawartosc.Width = mniejsza;
            this.Width = mniejsza + panelPrzycisk.Width;
        }

        private void ButtonPlus_Click(object c, EventArgs e)
        {
            PokazUkryj();
        }


        //==========================================
        public void PokazUkryj()
        {
            // The flag still holds the old state when the timers start. Closed starts timer1
            // (grow), open starts timer2 (shrink). Flipping it afterwards makes it mean the state
            // being moved to, which the hover handlers use to pick the arrow.
            timer2.Enabled = prawypelny;
            timer1.Enabled = !prawypelny;
            prawypelny = !prawypelny;
        }
        //==========================================
        private void PanelUkrywany_Load(object c, EventArgs e)
        {
        }
        //==========================================
        private void PanelUkrywany_Paint(object c, PaintEventArgs e)
        {
            rysujStrzalke();
        }

        private void PanelUkrywany_Resize(object c, EventArgs e)
        {
            rysujStrzalke();
        }

        //==========================================
        private void rysujStrzalke()
        {
            // Centres the arrow vertically. For example, a height of 558 and an arrow of 24 give
            // (558 - 24) / 2 = 267.
            int v = (Height - pictureBoxStrzalka.Height) / 2;

            pictureBoxStrzalka.Location = new Point(1, v);

        }

        public Produkt produktZaznaczony;
        //==========================================
        public void UzupelnijListeDlaZnanychDatWydan(Produkt produktZaznaczony)
        {
            int liczbaPrzycisków = 1;
            List<Produkt> listaProduktow;
            Boolean pierwszytaki=false;
            PozycjaListy pozycja;

            // First throws if no loaded product is both the parent of the selected one and of the
            // same type.
            Produkt gazetaZGrupy = (from x in Klasy.Mechanizmy.listaProduktow
                        where x.IdProdukt == produktZaznaczony.IdProduktRodzic
                        where x.IdTyp==produktZaznaczony.IdTyp
                        select x).First();

            int ileWRokuWydan = Klasy.Mechanizmy.pobierzIloscWRokuDlaProduktu(produktZaznaczony.IdProduktRodzic,produktZaznaczony.Rok,gazetaZGrupy);

            // A known number of issues per year lets the list be built from computed release
            // dates. Otherwise it falls back to what is stored in the database.
            if (ileWRokuWydan > 0)
            {
                DateTime dataWydania = default(DateTime);
                Dictionary<int, int> harmonogramWysylek = new Dictionary<int, int>();

                // Group 3 starts from a single seed date, while groups 1 and 2 look up a shipping
                // schedule. Group 2 is accepted only for product 1, and any other combination
                // throws.
                if (gazetaZGrupy.Grupa == 3)
                {
                    dataWydania = Klasy.Mechanizmy.pierwszyPoniedzialekLubCzwartek(produktZaznaczony.Rok);
                }
                else if (gazetaZGrupy.Grupa == 1)
                {
                    harmonogramWysylek = Klasy.Mechanizmy.pobierzHarmonogramWysylekCzasopism(gazetaZGrupy.IdProdukt);
                }
                else if (gazetaZGrupy.Grupa == 2 && gazetaZGrupy.IdProdukt == 1)
                {
                    harmonogramWysylek = Klasy.Mechanizmy.pobierzHarmonogramWysylekCzasopism(gazetaZGrupy.IdProdukt);
                }
                else
                {
                    throw new Exception("");
                }

                for (int i = 1; i <= ileWRokuWydan; i++)
                {
                    if (gazetaZGrupy.Grupa == 3)
                    {
                        // For group 3 the first issue uses the seed date, and each later one is
                        // derived from the previous issue's date. The loop must therefore run in
                        // order starting from 1.
                        if (i > 1)
                        {
                            dataWydania = Klasy.Mechanizmy.pobierzDateWydaniaDlaGazety(dataWydania);
                        }
                    }
                    else
                    {
                        // Other groups get each issue's date straight from the schedule by issue
                        // number and year, independent of earlier issues.
                        dataWydania = Klasy.Mechanizmy.pobierzDateWydaniaDlaCzasopisma(harmonogramWysylek, i, produktZaznaczony.Rok);
                    }

                    // A placeholder built from the parent's fields with this number and
                    // date. It is shown when no downloaded copy exists.
                    Produkt produkt = new Produkt(
                            gazetaZGrupy.Indeks,
                            0,
                            gazetaZGrupy.Nazwa,
                            gazetaZGrupy.NazwaSkrocona,
                            ileWRokuWydan,
                            gazetaZGrupy.Miniatura,
                            gazetaZGrupy.MiniaturaNieaktywna,
                            gazetaZGrupy.Grupa,
                            gazetaZGrupy.PrzedrostekDopelniacza,
                            produktZaznaczony.IdProduktRodzic,
                            produktZaznaczony.Rok,
                            i,
                            gazetaZGrupy.NumerCalkowity,
                            dataWydania,
                            gazetaZGrupy.IloscStron,
                            gazetaZGrupy.PowiazaneProdukty,
                            gazetaZGrupy.StatusPobrania,
                            gazetaZGrupy.PublikacjaDarmowa,
                            gazetaZGrupy.PobieranaZDodatkami,
                            gazetaZGrupy.Sciezka,
                            gazetaZGrupy.IdTyp,
                            gazetaZGrupy.NazwaGrupy,
                            null, null, gazetaZGrupy.IdRodzic
                            );

                    pierwszytaki = false;
                    using (NHibernate.ISession session = EWydanieBaza.NHibernateSessionManager.Instance.GetSession())
                    {
                        Produkt productNumer = Produkt.PobierzProduktZBazy(gazetaZGrupy.IdProdukt, i, produktZaznaczony.Rok, gazetaZGrupy.IdTyp);

                        // An issue counts as downloaded only when its stored status is 1 and its
                        // file is found. Only then is the stored record shown instead of the
                        // placeholder, with the mark set.
                        if (productNumer != null && (productNumer.StatusPobrania==1) && Klasy.Publikacja.JestPlikPublikacji(productNumer))
                        {
                            pierwszytaki = true;
                            pozycja = new PozycjaListy(productNumer,pierwszytaki, produktZaznaczony);
                        }
                        else
                        {
                            pierwszytaki = false;
                            pozycja = new PozycjaListy(produkt, pierwszytaki, produktZaznaczony);
                        }
                    }

                    pozycja.Parent = this;
                    panelPozycje.Controls.Add(pozycja);
                    pozycja.OnClick += new EventHandler(zaznaczPrzycisk);
                    pozycja.Name = "potem" + i.ToString();
                    pozycja.Dock = DockStyle.Bottom;
                }
            }
            else
            {
                // Without a yearly count, the list shows only the issues stored for this parent,
                // year and type, in descending order. A null or empty result leaves the list
                // unchanged.
                listaProduktow = EWydanieBaza.Entities.Produkt.PobierzListeProduktowDlaRodzicaIRokuDesc(produktZaznaczony.IdProduktRodzic, produktZaznaczony.Rok, produktZaznaczony.IdTyp);
                if (listaProduktow != null)
                {
                    if (listaProduktow.Any())
                    {
                        liczbaPrzycisków = 1;
                        foreach (Produkt produktOpcja in listaProduktow)
                        {
                            pierwszytaki = false;
                            if (produktOpcja != null)
                            {

                                if ((produktOpcja.StatusPobrania == 1) && Klasy.Publikacja.JestPlikPublikacji(produktOpcja))
                                {
                                    pierwszytaki = true;
                                    pozycja = new PozycjaListy(produktOpcja, pierwszytaki, produktZaznaczony);
                                }
                                else
                                {
                                    pierwszytaki = false;
                                    pozycja = new PozycjaListy(produktOpcja, pierwszytaki, produktZaznaczony);
                                }
                            }
                            else
                            {
                                // A null entry still gets a list item, unmarked.
                                pozycja = new PozycjaListy(produktOpcja, pierwszytaki, produktZaznaczony);
                            }

                            pozycja.Name = "potem" + liczbaPrzycisków.ToString();
                            liczbaPrzycisków++;
                            pozycja.Dock = DockStyle.Top;
                            pozycja.Cursor = Cursors.Hand;
                            pozycja.OnClick += new EventHandler(zaznaczPrzycisk);
                            pozycja.Parent = this;
                            panelPozycje.Controls.Add(pozycja);
                        }
                    }
                }
            }
        }

        //==========================================
        private void zaznaczPrzycisk(object c, EventArgs e)
        {
            // Passes the clicked item on as sender so listeners can tell which issue was chosen.
            if (OnClick != null)
            {
                OnClick(c, System.EventArgs.Empty);
            }
        }
        //==========================================
        private void panelPrzycisk_MouseEnter(object c, EventArgs e)
        {
            if (prawypelny)
            {
                pictureBoxStrzalka.Image = global::EWydanie.Properties.Resources.strzalka_w_lewo_panel_white;
            }
            else
            {
                pictureBoxStrzalka.Image = global::EWydanie.Properties.Resources.strzalka_w_prawo_panel_whit;
            }

        }
        //==========================================
        private void panelPrzycisk_MouseLeave(object c, EventArgs e)
        {
            if (prawypelny)
            {
                pictureBoxStrzalka.Image = global::EWydanie.Properties.Resources.strzalka_w_lewo_panel;
            }
            else
            {
                pictureBoxStrzalka.Image = global::EWydanie.Properties.Resources.strzalka_w_prawo_panel;
            }
        }
        //==========================================
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        //==========================================
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.panelZawartosc = new System.Windows.Forms.Panel();
            this.panelLista = new System.Windows.Forms.Panel();
            this.panelPozycje = new System.Windows.Forms.Panel();
            this.panelNaglowek = new System.Windows.Forms.Panel();
            this.labelNaglowek = new System.Windows.Forms.Label();
            this.panelPrzycisk = new System.Windows.Forms.Panel();
            this.pictureBoxArchiwum = new System.Windows.Forms.PictureBox();
            this.pictureBoxStrzalka = new System.Windows.Forms.PictureBox();
            this.panelZawartosc.SuspendLayout();
            this.panelLista.SuspendLayout();
            this.panelNaglowek.SuspendLayout();
            this.panelPrzycisk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxArchiwum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStrzalka)).BeginInit();
            this.SuspendLayout();

            this.timer1.Interval = 10;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);

            this.timer2.Interval = 10;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);

            this.panelZawartosc.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panelZawartosc.Controls.Add(this.panelLista);
            this.panelZawartosc.Controls.Add(this.panelNaglowek);
            this.panelZawartosc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelZawartosc.Location = new System.Drawing.Point(0, 0);
            this.panelZawartosc.Name = "panelZawartosc";
            this.panelZawartosc.Size = new System.Drawing.Size(235, 558);
            this.panelZawartosc.TabIndex = 0;

            this.panelLista.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panelLista.AutoScroll = true;
            this.panelLista.Controls.Add(this.panelPozycje);
            this.panelLista.Location = new System.Drawing.Point(0, 33);
            this.panelLista.Name = "panelLista";
            this.panelLista.Size = new System.Drawing.Size(234, 525);
            this.panelLista.TabIndex = 2;

            this.panelPozycje.AutoSize = true;
            this.panelPozycje.Location = new System.Drawing.Point(2, 0);
            this.panelPozycje.Name = "panelPozycje";
            this.panelPozycje.Size = new System.Drawing.Size(211, 137);
            this.panelPozycje.TabIndex = 0;

            this.panelNaglowek.Controls.Add(this.labelNaglowek);
            this.panelNaglowek.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelNaglowek.Location = new System.Drawing.Point(0, 0);
            this.panelNaglowek.Name = "panelNaglowek";
            this.panelNaglowek.Size = new System.Drawing.Size(235, 33);
            this.panelNaglowek.TabIndex = 1;

            this.labelNaglowek.AutoSize = true;
            this.labelNaglowek.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelNaglowek.Location = new System.Drawing.Point(5, 9);
            this.labelNaglowek.Name = "labelNaglowek";
            this.labelNaglowek.Size = new System.Drawing.Size(73, 16);
            this.labelNaglowek.TabIndex = 0;
            this.labelNaglowek.Text = "";

            this.panelPrzycisk.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.panelPrzycisk.Controls.Add(this.pictureBoxArchiwum);
            this.panelPrzycisk.Controls.Add(this.pictureBoxStrzalka);
            this.panelPrzycisk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelPrzycisk.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelPrzycisk.Location = new System.Drawing.Point(235, 0);
            this.panelPrzycisk.Name = "panelPrzycisk";
            this.panelPrzycisk.Size = new System.Drawing.Size(37, 558);
            this.panelPrzycisk.TabIndex = 1;
            this.panelPrzycisk.Click += new System.EventHandler(this.ButtonPlus_Click);
            this.panelPrzycisk.MouseEnter += new System.EventHandler(this.panelPrzycisk_MouseEnter);
            this.panelPrzycisk.MouseLeave += new System.EventHandler(this.panelPrzycisk_MouseLeave);

            this.pictureBoxArchiwum.Image = global::EWydanie.Properties.Resources.archiwum_napis;
            this.pictureBoxArchiwum.Location = new System.Drawing.Point(2, 9);
            this.pictureBoxArchiwum.Name = "pictureBoxArchiwum";
            this.pictureBoxArchiwum.Size = new System.Drawing.Size(14, 123);
            this.pictureBoxArchiwum.TabIndex = 1;
            this.pictureBoxArchiwum.TabStop = false;
            this.pictureBoxArchiwum.Click += new System.EventHandler(this.ButtonPlus_Click);
            this.pictureBoxArchiwum.MouseEnter += new System.EventHandler(this.panelPrzycisk_MouseEnter);
            this.pictureBoxArchiwum.MouseLeave += new System.EventHandler(this.panelPrzycisk_MouseLeave);

            this.pictureBoxStrzalka.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxStrzalka.Location = new System.Drawing.Point(2, 254);
            this.pictureBoxStrzalka.Name = "pictureBoxStrzalka";
            this.pictureBoxStrzalka.Size = new System.Drawing.Size(14, 24);
            this.pictureBoxStrzalka.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxStrzalka.TabIndex = 0;
            this.pictureBoxStrzalka.TabStop = false;
            this.pictureBoxStrzalka.Click += new System.EventHandler(this.ButtonPlus_Click);
            this.pictureBoxStrzalka.MouseEnter += new System.EventHandler(this.panelPrzycisk_MouseEnter);
            this.pictureBoxStrzalka.MouseLeave += new System.EventHandler(this.panelPrzycisk_MouseLeave);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.Controls.Add(this.panelZawartosc);
            this.Controls.Add(this.panelPrzycisk);
            this.DoubleBuffered = true;
            this.Name = "PanelUkrywany";
            this.Size = new System.Drawing.Size(272, 558);
            this.Load += new System.EventHandler(this.PanelUkrywany_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PanelUkrywany_Paint);
            this.Resize += new System.EventHandler(this.PanelUkrywany_Resize);
            this.panelZawartosc.ResumeLayout(false);
            this.panelLista.ResumeLayout(false);
            this.panelLista.PerformLayout();
            this.panelNaglowek.ResumeLayout(false);
            this.panelNaglowek.PerformLayout();
            this.panelPrzycisk.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxArchiwum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStrzalka)).EndInit();
            this.ResumeLayout(false);
        }
        //==========================================
    }
}
