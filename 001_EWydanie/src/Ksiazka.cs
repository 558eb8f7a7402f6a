/*
 * A tile control showing one product: a cover picture, a button picture, and a coloured panel with
 * two labels. Callers first assign Produkt and PobracOkladke, then set Aktywna. That setter picks
 * the cover (a local file or a resource), fades it when inactive, may start a background thread
 * that fetches the cover, fills the labels and colours the panel. Clicks and hover on every child
 * go to shared handlers, which swap the button's hover picture and raise this tile's own events.
 * When the owning form closes, a running fetch thread is aborted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO;

namespace EWydanie
{
    public class Ksiazka : UserControl
    {
        /// <summary>
        /// Drawn by OnPaint at its natural size from the top-left corner; nothing is drawn until
        /// the Image property is set.
        /// </summary>
        private Image okladka;

        /// <summary>
        /// Thread that fetches the cover; it is kept so that ParentForm_FormClosing can abort it.
        /// </summary>
        private Thread fTask;
        private bool pobracOkladke;
        private EWydanieBaza.Entities.Produkt produkt;
        /// <summary>
        /// Cover chosen by the Aktywna setter, before any fading; the cover picture box shows
        /// either this image or a faded version of it.
        /// </summary>
        private Image zdjecie;
        private bool aktywna;

        private EventHandler onClick;

        private System.ComponentModel.IContainer components = null;
        private PictureBoxEx pictureBoxOkladka;
        private System.Windows.Forms.Panel panelOpis;
        private System.Windows.Forms.Label labelNumer;
        private System.Windows.Forms.Label labelData;
        private PictureBoxEx pictureBoxEx1;

        public Ksiazka()
        {
            InitializeComponent();
        }

        public Image Image
        {
            get { return okladka; }
            set { okladka = value; }
        }

        /// <summary>
        /// The closing handler is attached here because ParentForm only exists once the control has
        /// been placed on a form.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            ParentForm.FormClosing += new FormClosingEventHandler(ParentForm_FormClosing);
        }

        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (fTask != null)
                    if (fTask.IsAlive)
                        fTask.Abort();
            }
            catch (ThreadAbortException)
            { }
        }
        /// <summary>
        /// Left empty so the background is not erased before OnPaint draws.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        { }
        protected override void OnPaint(PaintEventArgs e)
        {
            if (Image != null)
                e.Graphics.DrawImage(Image, 0, 0, Image.Width, Image.Height);
        }

        public bool PobracOkladke
        {
            get { return pobracOkladke; }
            set { pobracOkladke = value; }
        }

        public EWydanieBaza.Entities.Produkt Produkt
        {
            get { return produkt; }
            set { produkt = value; }
        }

        public Image Zdjecie
        {
            get { return zdjecie; }
            set { zdjecie = value; }
        }
        /// <summary>
        /// Produkt must be set before this, since every branch reads it. PobracOkladke must also be
        /// set first, because it decides whether a fetch thread starts. Any exception stops the
        /// remaining steps and is shown in an error dialog with its message, so the labels or
        /// colour may keep earlier values.
        /// </summary>
        public bool Aktywna
        {
            set
            {
                aktywna = value;
                try
                {
                    bool okladkaZPliku = false;
                    // A cover file on disk takes priority over the active and inactive resource
                    // thumbnails, and it also prevents the web fetch further down.
                    string okl = Klasy.Mechanizmy.PobierzSciezkePlikuOkladki(produkt);
                    if (System.IO.File.Exists(okl))
                    {
                        okladkaZPliku = true;
                        // The image is read from a copy of the file in memory, which stays with it,
                        // so the file is closed at once, also when it is not a valid image.
                        Zdjecie = Image.FromStream(new MemoryStream(System.IO.File.ReadAllBytes(okl)));
                    }
                    else if (value)
                    {
                        // The resource key is the thumbnail name, an underscore, and the type id;
                        // a thumbnail name "x" with IdTyp 3 looks up "x_3".
                        Zdjecie = (Image)Properties.Resources.ResourceManager.GetObject(produkt.Miniatura + "_" + produkt.IdTyp.ToString());
                    }
                    else
                    {
                        Zdjecie = (Image)Properties.Resources.ResourceManager.GetObject(produkt.MiniaturaNieaktywna + "_" + produkt.IdTyp.ToString());
                    }

                    if (value)
                    {
                        pictureBoxOkladka.Image = Zdjecie;
                        pictureBoxEx1.Image = (Image)Properties.Resources.ResourceManager.GetObject("otworz_off");
                    }
                    else
                    {
                        // The previous cover picture is disposed before the faded version of
                        // Zdjecie replaces it.
                        Image o = pictureBoxOkladka.Image;
                        if (o != null)
                            o.Dispose();

                        if (Zdjecie != null)
                            pictureBoxOkladka.Image = Klasy.Mechanizmy.ZmienPrzezroczystosc(Zdjecie, 0.5f);

                        // The button picture is hidden when the issue date is later than the
                        // cut-off that dataPokazPobierz returns for the product's group.
                        if (produkt.DataWydania > Klasy.Mechanizmy.dataPokazPobierz(Produkt.Grupa))
                        {
                            pictureBoxEx1.Visible = false;
                        }
                        else
                        {
                            pictureBoxEx1.Visible = true;
                        }

                        EWydanieWs.EWydanieWs ws = new EWydanieWs.EWydanieWs();

                        // The fetch runs only for an inactive tile with no cover file and with
                        // PobracOkladke set. The thread is a background thread so that it does not
                        // keep the process alive.
                        if (!okladkaZPliku && pobracOkladke)
                        {
                            fTask = new Thread(new ThreadStart(delegate
                            {
                                // A cover that cannot be fetched or stored leaves the tile as it
                                // is; an error escaping this thread would end the program.
                                try
                                {
                                    ws.WyswietlOkladkeZWs(Produkt, pictureBoxOkladka, true, pobracOkladke);
                                }
                                catch (Exception)
                                {
                                }
                            }));
                            fTask.IsBackground = true;
                            fTask.Start();
                        }

                        pictureBoxEx1.Image = (Image)Properties.Resources.ResourceManager.GetObject("pobierz_off");
                    }

                    // A product with a parent uses the parent's id, so variants share the parent's
                    // label format and panel colour.
                    int idProdukt;
                    if (produkt.IdProduktRodzic == 0)
                        idProdukt = produkt.IdProdukt;
                    else
                        idProdukt = produkt.IdProduktRodzic;

                    // Only for this id, labelNumer shows the month name and year in the current
                    // culture, and labelData shows the year alone.
                    if (idProdukt == 20)
                    {
                        labelNumer.Text = Produkt.DataWydania.ToString("MMMM yyyy", System.Globalization.CultureInfo.CurrentCulture);
                        labelData.Text = Produkt.DataWydania.ToString("yyyy");
                    }
                    else
                    {
                        // For groups 3 and 4, when the year and number match the values in
                        // settings, both labels take their fixed texts from settings.
                        bool ostatniNumer = (Produkt.Grupa == 3 || Produkt.Grupa == 4)
                            && Produkt.Rok == EWydanieUstawienia.Ustawienia.GP2017
                            && Produkt.NumerWRoku == EWydanieUstawienia.Ustawienia.GPNumer;

                        if (Produkt.NumerWRoku > 0)
                        {
                            if (ostatniNumer)
                            {
                                labelNumer.Text = "NUMER " + EWydanieUstawienia.Ustawienia.NumerOstatniegoGP2017;
                            }
                            else
                            {
                                // For example, NumerWRoku 5 in year Rok R gives "NUMER 5/R".
                                labelNumer.Text = "NUMER " + Produkt.NumerWRoku.ToString() + "/" + Produkt.Rok.ToString();
                            }
                        }
                        else if (Produkt.IdTyp == 3)
                        {
                            labelNumer.Font = new Font("Arial Rounded MT Bold", 9f, FontStyle.Bold);
                            labelNumer.Text = "WYDANIE SPECJALNE";
                        }

                        if (ostatniNumer)
                        {
                            labelData.Text = EWydanieUstawienia.Ustawienia.DataOstatniegoGP2017;
                        }
                        else
                        {
                            labelData.Text = Produkt.DataWydania.ToString("MMMM yyyy");
                        }
                    }

                    // pobierzKolorProduktu returns an HTML colour string, which is turned into the
                    // panel's background colour.
                    panelOpis.BackColor = System.Drawing.ColorTranslator.FromHtml(Klasy.Mechanizmy.pobierzKolorProduktu(idProdukt));
                }
                catch (Exception ex)
                {
                    MyInfoDialog.MyError.Pokaz("Problem techniczny.", ex.Message, MyInfoDialog.Teksty.NapisyOk.ZamknijOkno);
                }
            }
            get { return aktywna; }
        }

        /// <summary>
        /// The add and remove accessors read the field, build the combined or reduced delegate, and
        /// swap it in only if the field is unchanged. Otherwise they retry, so two subscribers on
        /// different threads cannot overwrite each other. Removing a handler that was never added
        /// leaves the list as it was.
        /// </summary>
        public event EventHandler OnClick
        {
            add
            {
                EventHandler prev;
                EventHandler current;
                do
                {
                    current = onClick;
                    prev = System.Threading.Interlocked.CompareExchange(ref onClick, (EventHandler)Delegate.Combine(current, value), current);
                } while (current != prev);
            }
            remove
            {
                EventHandler prev;
                EventHandler current;
                do
                {
                    current = onClick;
                    prev = System.Threading.Interlocked.CompareExchange(ref onClick, (EventHandler)Delegate.Remove(current, value), current);
                } while (current != prev);
            }
        }

        /// <summary>
        /// Every child control is wired to this handler, so a click anywhere on the tile is raised
        /// once, with the tile as the sender.
        /// </summary>
        private void Ksiazka_Click(object sender, EventArgs e)
        {
            if (onClick != null)
                onClick(this, EventArgs.Empty);
        }

        private EventHandler onMouseEnter;

        public event EventHandler OnMouseEnter
        {
            add
            {
                EventHandler prev;
                EventHandler current;
                do
                {
                    current = onMouseEnter;
                    prev = System.Threading.Interlocked.CompareExchange(ref onMouseEnter, (EventHandler)Delegate.Combine(current, value), current);
                } while (current != prev);
            }
            remove
            {
                EventHandler prev;
                EventHandler current;
                do
                {
                    current = onMouseEnter;
                    prev = System.Threading.Interlocked.CompareExchange(ref onMouseEnter, (EventHandler)Delegate.Remove(current, value), current);
                } while (current != prev);
            }
        }

        /// <summary>
        /// The hover picture changes only while the button is visible. Active tiles show the
        /// "otworz" picture and inactive tiles show the "pobierz" one. Moving between child
        /// controls fires a leave and then an enter, so the picture stays in its hover state.
        /// </summary>
        private void Ksiazka_MouseEnter(object sender, EventArgs e)
        {
            if (pictureBoxEx1.Visible)
            {
                if (Aktywna)
                {
                    pictureBoxEx1.Image = (Image)Properties.Resources.ResourceManager.GetObject("otworz_over");
                }
                else
                {
                    pictureBoxEx1.Image = (Image)Properties.Resources.ResourceManager.GetObject("pobierz_over");
                }
            }

            if (onMouseEnter != null)
                onMouseEnter(this, EventArgs.Empty);
        }

        private EventHandler onMouseLeave;

        public event EventHandler OnMouseLeave
        {
            add
            {
                EventHandler prev;
                EventHandler current;
                do
                {
                    current = onMouseLeave;
                    prev = System.Threading.Interlocked.CompareExchange(ref onMouseLeave, (EventHandler)Delegate.Combine(current, value), current);
                } while (current != prev);
            }
            remove
            {
                EventHandler prev;
                EventHandler current;
                do
                {
                    current = onMouseLeave;
                    prev = System.Threading.Interlocked.CompareExchange(ref onMouseLeave, (EventHandler)Delegate.Remove(current, value), current);
                } while (current != prev);
            }
        }

        /// <summary>
        /// Restores the "_off" picture chosen by the same Aktywna rule as Ksiazka_MouseEnter.
        /// </summary>
        private void Ksiazka_MouseLeave(object sender, EventArgs e)
        {
            if (pictureBoxEx1.Visible)
            {
                if (Aktywna)
                {
                    pictureBoxEx1.Image = (Image)Properties.Resources.ResourceManager.GetObject("otworz_off");
                }
                else
                {
                    pictureBoxEx1.Image = (Image)Properties.Resources.ResourceManager.GetObject("pobierz_off");
                }
            }

            if (onMouseLeave != null)
                onMouseLeave(this, EventArgs.Empty);
        }
        private void Ksiazka_Paint(object sender, PaintEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The cover box is docked to the bottom and is as tall as the tile, so it covers the whole
        /// tile. The button and description panel are placed over it at fixed pixel positions. Each
        /// child forwards Click, MouseEnter and MouseLeave to the tile's handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelOpis = new System.Windows.Forms.Panel();
            this.labelData = new System.Windows.Forms.Label();
            this.labelNumer = new System.Windows.Forms.Label();
            this.pictureBoxEx1 = new PictureBoxEx();
            this.pictureBoxOkladka = new PictureBoxEx();
            this.panelOpis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEx1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOkladka)).BeginInit();
            this.SuspendLayout();
            this.panelOpis.BackColor = System.Drawing.Color.Brown;
            this.panelOpis.Controls.Add(this.labelData);
            this.panelOpis.Controls.Add(this.labelNumer);
            this.panelOpis.ForeColor = System.Drawing.Color.White;
            this.panelOpis.Location = new System.Drawing.Point(5, 148);
            this.panelOpis.Name = "panelOpis";
            this.panelOpis.Size = new System.Drawing.Size(128, 39);
            this.panelOpis.TabIndex = 1;
            this.panelOpis.Click += new System.EventHandler(this.Ksiazka_Click);
            this.panelOpis.MouseEnter += new System.EventHandler(this.Ksiazka_MouseEnter);
            this.panelOpis.MouseLeave += new System.EventHandler(this.Ksiazka_MouseLeave);
            this.labelData.ForeColor = System.Drawing.Color.White;
            this.labelData.Location = new System.Drawing.Point(3, 23);
            this.labelData.Name = "labelData";
            this.labelData.Size = new System.Drawing.Size(130, 13);
            this.labelData.TabIndex = 1;
            this.labelData.Text = "labelData";
            this.labelData.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelData.Click += new System.EventHandler(this.Ksiazka_Click);
            this.labelData.MouseEnter += new System.EventHandler(this.Ksiazka_MouseEnter);
            this.labelData.MouseLeave += new System.EventHandler(this.Ksiazka_MouseLeave);
            this.labelNumer.Font = new System.Drawing.Font("Arial", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelNumer.ForeColor = System.Drawing.Color.White;
            this.labelNumer.Location = new System.Drawing.Point(3, 3);
            this.labelNumer.Name = "labelNumer";
            this.labelNumer.Size = new System.Drawing.Size(130, 24);
            this.labelNumer.TabIndex = 0;
            this.labelNumer.Text = "labelNumer";
            this.labelNumer.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelNumer.Click += new System.EventHandler(this.Ksiazka_Click);
            this.labelNumer.MouseEnter += new System.EventHandler(this.Ksiazka_MouseEnter);
            this.labelNumer.MouseLeave += new System.EventHandler(this.Ksiazka_MouseLeave);
            this.pictureBoxEx1.BackColor = System.Drawing.Color.White;
            this.pictureBoxEx1.Image = Properties.Resources.pobierz_off;
            this.pictureBoxEx1.Location = new System.Drawing.Point(5, 106);
            this.pictureBoxEx1.Name = "pictureBoxEx1";
            this.pictureBoxEx1.Size = new System.Drawing.Size(128, 36);
            this.pictureBoxEx1.TabIndex = 2;
            this.pictureBoxEx1.TabStop = false;
            this.pictureBoxEx1.Click += new System.EventHandler(this.Ksiazka_Click);
            this.pictureBoxEx1.MouseEnter += new System.EventHandler(this.Ksiazka_MouseEnter);
            this.pictureBoxEx1.MouseLeave += new System.EventHandler(this.Ksiazka_MouseLeave);
            this.pictureBoxOkladka.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pictureBoxOkladka.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBoxOkladka.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxOkladka.Name = "pictureBoxOkladka";
            this.pictureBoxOkladka.Size = new System.Drawing.Size(138, 192);
            this.pictureBoxOkladka.TabIndex = 0;
            this.pictureBoxOkladka.TabStop = false;
            this.pictureBoxOkladka.Click += new System.EventHandler(this.Ksiazka_Click);
            this.pictureBoxOkladka.MouseEnter += new System.EventHandler(this.Ksiazka_MouseEnter);
            this.pictureBoxOkladka.MouseLeave += new System.EventHandler(this.Ksiazka_MouseLeave);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelOpis);
            this.Controls.Add(this.pictureBoxEx1);
            this.Controls.Add(this.pictureBoxOkladka);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.Black;
            this.ImeMode = System.Windows.Forms.ImeMode.AlphaFull;
            this.Name = "Ksiazka";
            this.Size = new System.Drawing.Size(138, 192);
            this.Load += new System.EventHandler(this.Ksiazka_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Ksiazka_Paint);
            this.MouseEnter += new System.EventHandler(this.Ksiazka_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.Ksiazka_MouseLeave);
            this.panelOpis.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEx1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOkladka)).EndInit();
            this.ResumeLayout(false);

        }

        private void Ksiazka_Load(object sender, EventArgs e)
        {
            // After the button is reparented onto the cover, its location counts from the cover's
            // corner. The cover sits at the tile's origin, so the button stays at (5,106).
            pictureBoxEx1.Parent = pictureBoxOkladka;
            Klasy.Mechanizmy.SetDoubleBuffered(this);
        }
    }
}
