/*
 * Shows one page as a Windows Forms tile: a coloured outer panel fills the control and holds an
 * inner panel with a stretched picture, plus a caption label beneath it. Callers set the caption,
 * picture and page number before the control loads, because Load copies them into the child
 * controls once and the setters only store values. Clicks, double clicks and mouse enter and leave
 * on the control or any child are raised again through the tile's own events. The outer panel's
 * colour marks whether the page is selected.
 */
namespace EWydanie
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class Miniatura : UserControl
    {
        private int _NrStrona;
        private int _Rok;
        private int _NrProdukt;
        private string _Id;
        private int _AktywnaStrona;
        private string _Etykieta;
        private Image _Zdjecie;
        private IContainer components;
        private Panel _PanelJasny;
        private PictureBox _Obrazek;
        private Label _Etykieta_;
        private Panel _PanelWewnetrzny;

        /// <summary>
        /// Each of these is raised with the tile itself as sender and EventArgs.Empty, whichever
        /// child control received the mouse action.
        /// </summary>
        public event EventHandler OnDoubleClick;
        public event EventHandler OnClick;
        public event EventHandler OnMouseEnter;
        public event EventHandler OnMouseLeave;

        public int NrStrona
        {
            get
            {
                return this._NrStrona;
            }
            set
            {
                this._NrStrona = value;
                return;
            }
        }

        public int Rok
        {
            get
            {
                return this._Rok;
            }
            set
            {
                this._Rok = value;
                return;
            }
        }

        public int NrProdukt
        {
            get
            {
                return this._NrProdukt;
            }
            set
            {
                this._NrProdukt = value;
                return;
            }
        }

        public string Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                this._Id = value;
                return;
            }
        }

        public int AktywnaStrona
        {
            get
            {
                return this._AktywnaStrona;
            }
            set
            {
                this._AktywnaStrona = value;
                // Any assignment paints the active colour because the stored number is not
                // compared, so only ZaznaczStrone(false) brings back Gainsboro.
                this._zmienKolorDlaZaznaczonej(Color.PeachPuff);
            }
        }

        public string Etykieta
        {
            get
            {
                return this._Etykieta;
            }
            set
            {
                this._Etykieta = value;
                return;
            }
        }

        public Image Zdjecie
        {
            get
            {
                return this._Zdjecie;
            }
            set
            {
                this._Zdjecie = value;
                return;
            }
        }

        public int PozycjaPaska { get; set; }

        public int Delta { get; set; }

        /// <summary>
        /// Marks the tile with the active-page colour, or gives it back the plain one.
        /// </summary>
        public void ZaznaczStrone(bool zaznacz)
        {
            this._zmienKolorDlaZaznaczonej(zaznacz ? Color.PeachPuff : Color.Gainsboro);
        }

        public Miniatura()
        {
            // Set through the field rather than the property, so no colour change happens here and
            // the tile keeps the Gainsboro set in InitializeComponent.
            this._AktywnaStrona = -1;
            this.InitializeComponent();
        }

        private void Miniatura_Load(object sender, EventArgs e)
        {
            // Only the exact empty string falls back to the page number, so NrStrona 7 gives the
            // caption 7.
            if (this.Etykieta != string.Empty)
            {
                this._Etykieta_.Text = this.Etykieta;
            }
            else
            {
                this._Etykieta_.Text = string.Concat("", this.NrStrona.ToString());
            }
            // Read once at load, so a picture assigned to Zdjecie later is stored but not shown.
            this._Obrazek.Image = this.Zdjecie;
            this._Obrazek.SizeMode = PictureBoxSizeMode.StretchImage;
            this._Obrazek.Refresh();
            this.Refresh();
        }

        internal void _zmienKolorDlaZaznaczonej(Color kolor)
        {
            // Only the outer panel changes colour. The inner panel sits at 9,3 and is 90 by 118
            // inside the 106 by 146 outer panel, so the colour shows as a border and behind the
            // caption.
            this._PanelJasny.BackColor = kolor;
        }

        private void _Kontrolka_DoubleClick(object sender, EventArgs e)
        {
            if (this.OnDoubleClick != null)
            {
                this.OnDoubleClick(this, EventArgs.Empty);
            }
        }

        private void _Kontrolka_Click(object sender, EventArgs e)
        {
            if (this.OnClick != null)
            {
                this.OnClick(this, EventArgs.Empty);
            }
        }

        private void _Kontrolka_MouseEnter(object sender, EventArgs e)
        {
            if (this.OnMouseEnter != null)
            {
                this.OnMouseEnter(this, EventArgs.Empty);
            }
        }

        private void _Kontrolka_MouseLeave(object sender, EventArgs e)
        {
            if (this.OnMouseLeave != null)
            {
                this.OnMouseLeave(this, EventArgs.Empty);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All four mouse handlers are attached to the control, both panels, the picture and the
        /// label, so the tile reacts the same wherever the pointer is. Layout stays suspended until
        /// every child is set up.
        /// </summary>
        private void InitializeComponent()
        {
            this._PanelJasny = new Panel();
            this._PanelWewnetrzny = new Panel();
            this._Obrazek = new PictureBox();
            this._Etykieta_ = new Label();
            this._PanelJasny.SuspendLayout();
            this._PanelWewnetrzny.SuspendLayout();
            ((ISupportInitialize)this._Obrazek).BeginInit();
            this.SuspendLayout();
            // 
            // _PanelJasny
            // 
            this._PanelJasny.BackColor = Color.Gainsboro;
            this._PanelJasny.Controls.Add(this._PanelWewnetrzny);
            this._PanelJasny.Controls.Add(this._Etykieta_);
            this._PanelJasny.Dock = DockStyle.Fill;
            this._PanelJasny.Location = new Point(0, 0);
            this._PanelJasny.Name = "";
            this._PanelJasny.Size = new Size(106, 146);
            this._PanelJasny.TabIndex = 0;
            this._PanelJasny.Click += new EventHandler(this._Kontrolka_Click);
            this._PanelJasny.DoubleClick += new EventHandler(this._Kontrolka_DoubleClick);
            this._PanelJasny.MouseEnter += new EventHandler(this._Kontrolka_MouseEnter);
            this._PanelJasny.MouseLeave += new EventHandler(this._Kontrolka_MouseLeave);
            // 
            // _PanelWewnetrzny
            // 
            this._PanelWewnetrzny.Controls.Add(this._Obrazek);
            this._PanelWewnetrzny.Location = new Point(9, 3);
            this._PanelWewnetrzny.Name = "";
            this._PanelWewnetrzny.Size = new Size(90, 118);
            this._PanelWewnetrzny.TabIndex = 2;
            this._PanelWewnetrzny.Click += new EventHandler(this._Kontrolka_Click);
            this._PanelWewnetrzny.DoubleClick += new EventHandler(this._Kontrolka_DoubleClick);
            this._PanelWewnetrzny.MouseEnter += new EventHandler(this._Kontrolka_MouseEnter);
            this._PanelWewnetrzny.MouseLeave += new EventHandler(this._Kontrolka_MouseLeave);
            // 
            // _Obrazek
            // 
            this._Obrazek.Location = new Point(4, 3);
            this._Obrazek.Name = "";
            this._Obrazek.Size = new Size(81, 112);
            this._Obrazek.TabIndex = 0;
            this._Obrazek.TabStop = false;
            this._Obrazek.Click += new EventHandler(this._Kontrolka_Click);
            this._Obrazek.DoubleClick += new EventHandler(this._Kontrolka_DoubleClick);
            this._Obrazek.MouseEnter += new EventHandler(this._Kontrolka_MouseEnter);
            this._Obrazek.MouseLeave += new EventHandler(this._Kontrolka_MouseLeave);
            // 
            // _Etykieta_
            // 
            this._Etykieta_.ForeColor = Color.FromArgb(128, 64, 64);
            this._Etykieta_.Location = new Point(3, 124);
            this._Etykieta_.Name = "";
            this._Etykieta_.Size = new Size(100, 18);
            this._Etykieta_.TabIndex = 1;
            this._Etykieta_.Text = "";
            this._Etykieta_.TextAlign = ContentAlignment.MiddleCenter;
            this._Etykieta_.Click += new EventHandler(this._Kontrolka_Click);
            this._Etykieta_.DoubleClick += new EventHandler(this._Kontrolka_DoubleClick);
            this._Etykieta_.MouseEnter += new EventHandler(this._Kontrolka_MouseEnter);
            this._Etykieta_.MouseLeave += new EventHandler(this._Kontrolka_MouseLeave);
            // 
            // Miniatura
            // 
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this._PanelJasny);
            this.Name = "";
            this.Size = new Size(106, 146);
            this.Load += new EventHandler(this.Miniatura_Load);
            this.Click += new EventHandler(this._Kontrolka_Click);
            this.DoubleClick += new EventHandler(this._Kontrolka_DoubleClick);
            this.MouseEnter += new EventHandler(this._Kontrolka_MouseEnter);
            this.MouseLeave += new EventHandler(this._Kontrolka_MouseLeave);
            this._PanelJasny.ResumeLayout(false);
            this._PanelWewnetrzny.ResumeLayout(false);
            ((ISupportInitialize)this._Obrazek).EndInit();
            this.ResumeLayout(false);
        }
    }
}
