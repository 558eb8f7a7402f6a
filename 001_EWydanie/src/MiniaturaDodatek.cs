/*
 * A Windows Forms thumbnail tile that shows an image with a caption and holds page, year, product
 * and id values for its owner. The caption and image are copied onto the child controls only when
 * the control's Load event fires, so setting Etykieta or Zdjecie after that has no visible effect.
 * Click, double-click and mouse enter/leave on the tile or any nested child all raise this
 * control's own events, with the tile as sender.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EWydanie
{
    public class MiniaturaDodatek : UserControl
    {
        
        private int numerStrony = 0;
        private int rok = 0;
        private int numerProduktu = 0;
        private String identyfikator = null;
        /// <summary>
        /// Starts at -1 and is changed only through AktywnaStrona.
        /// </summary>
        private int aktualnaStrona = -1;

        private string etykieta = null;
        private Image zdjecie = null;
        private Boolean aktywna = false;

        private IContainer components = null;
        private Panel panelTlo;
        private PictureBox pictureBoxMiniatura;
        private Label labelEtykieta;
        private Panel panelPodTlo;


        public int NrStrona
        {
            get
            {
                return this.numerStrony;
            }
            set
            {
                this.numerStrony = value;
            }
        }

        public int Rok
        {
            get
            {
                return this.rok;
            }
            set
            {
                this.rok = value;
            }
        }

        public int NrProdukt
        {
            get
            {
                return this.numerProduktu;
            }
            set
            {
                this.numerProduktu = value;
            }
        }

        public String Id
        {
            get
            {
                return this.identyfikator;
            }
            set
            {
                this.identyfikator = value;
            }
        }

        public int AktywnaStrona
        {
            get
            {
                return this.aktualnaStrona;
            }
            set
            {
                this.aktualnaStrona = value;
                // Any assignment, including -1, paints the background PeachPuff; this class
                // changes the colour again only when UstawKolorTla is called.
                this.UstawKolorTla(Color.PeachPuff);
            }
        }

        public String Etykieta
        {
            get
            {
                return this.etykieta;
            }
            set
            {
                this.etykieta = value;
            }
        }

        public Image Zdjecie
        {
            get
            {
                return this.zdjecie;
            }
            set
            {
                this.zdjecie = value;
            }
        }

        public Boolean Aktywna
        {
            get
            {
                return this.aktywna;
            }
            set
            {
                this.aktywna = value;
            }
        }


        public MiniaturaDodatek()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Runs on Load. Only an exact empty string falls back to the page number: the default null
        /// Etykieta takes the first branch instead, so a tile that should show its page number
        /// needs Etykieta set to "".
        /// </summary>
        private void UstawionyZdarzeniaMyszy(object sender, EventArgs e)
        {
            if (this.Etykieta != String.Empty)
                this.labelEtykieta.Text = this.Etykieta;
            else
                this.labelEtykieta.Text = this.numerStrony.ToString();
            this.pictureBoxMiniatura.Image = this.Zdjecie;
            // StretchImage scales the image to the 101x154 box and ignores its aspect ratio.
            this.pictureBoxMiniatura.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxMiniatura.Refresh();
            this.Refresh();
        }

        /// <summary>
        /// Internal, so other code in the assembly can recolour the outer panel, for example back
        /// to the Gainsboro it starts with.
        /// </summary>
        internal void UstawKolorTla(Color kolor)
        {
            this.panelTlo.BackColor = kolor;
        }

        public event EventHandler OnDoubleClick;

        /// <summary>
        /// Wired to DoubleClick on the control, both panels, the label and the picture box, so a
        /// double-click anywhere on the tile raises one event.
        /// </summary>
        private void labelEtykieta_DoubleClick(object sender, EventArgs e)
        {
            if (OnDoubleClick != null) OnDoubleClick(this, EventArgs.Empty);
        }

        public event EventHandler OnClick;

        private void panelPodTlo_Click(object sender, EventArgs e)
        {
            if (OnClick != null) OnClick(this, EventArgs.Empty);
        }

        public event EventHandler OnMouseEnter;

        void MousEnter(object sender, EventArgs e)
        {
            if (OnMouseEnter != null) OnMouseEnter(this, EventArgs.Empty);
        }

        public event EventHandler OnMouseLeave;

        void MouseLeavez(object sender, EventArgs e)
        {
            if (OnMouseLeave != null) OnMouseLeave(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The label is added to panelPodTlo before the picture box, which puts it on top; it
        /// covers the lower part of the image (y 95 to 158).
        /// </summary>
        private void InitializeComponent()
        {
            this.panelTlo = new Panel();
            this.panelPodTlo = new Panel();
            this.labelEtykieta = new Label();
            this.pictureBoxMiniatura = new PictureBox();
            this.panelTlo.SuspendLayout();
            this.panelPodTlo.SuspendLayout();
            ((ISupportInitialize)(this.pictureBoxMiniatura)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTlo
            // 
            this.panelTlo.BackColor = Color.Gainsboro;
            this.panelTlo.Controls.Add(this.panelPodTlo);
            this.panelTlo.Dock = DockStyle.Fill;
            this.panelTlo.Location = new Point(0, 0);
            this.panelTlo.Margin = new Padding(4, 4, 4, 4);
            this.panelTlo.Name = "panelTlo";
            this.panelTlo.Size = new Size(133, 169);
            this.panelTlo.TabIndex = 0;
            this.panelTlo.Click += new EventHandler(this.panelPodTlo_Click);
            this.panelTlo.DoubleClick += new EventHandler(this.labelEtykieta_DoubleClick);
            this.panelTlo.MouseEnter += new EventHandler(this.MousEnter);
            this.panelTlo.MouseLeave += new EventHandler(this.MouseLeavez);
            // 
            // panelPodTlo
            // 
            this.panelPodTlo.Controls.Add(this.labelEtykieta);
            this.panelPodTlo.Controls.Add(this.pictureBoxMiniatura);
            this.panelPodTlo.Location = new Point(11, 4);
            this.panelPodTlo.Margin = new Padding(4, 4, 4, 4);
            this.panelPodTlo.Name = "panelPodTlo";
            this.panelPodTlo.Size = new Size(113, 161);
            this.panelPodTlo.TabIndex = 2;
            this.panelPodTlo.Click += new EventHandler(this.panelPodTlo_Click);
            this.panelPodTlo.DoubleClick += new EventHandler(this.labelEtykieta_DoubleClick);
            this.panelPodTlo.MouseEnter += new EventHandler(this.MousEnter);
            this.panelPodTlo.MouseLeave += new EventHandler(this.MouseLeavez);
            // 
            // labelEtykieta
            // 
            this.labelEtykieta.BackColor = Color.FromArgb(255, 128, 128);
            this.labelEtykieta.ForeColor = Color.White;
            this.labelEtykieta.Location = new Point(5, 95);
            this.labelEtykieta.Margin = new Padding(4, 0, 4, 0);
            this.labelEtykieta.Name = "labelEtykieta";
            this.labelEtykieta.Size = new Size(101, 63);
            this.labelEtykieta.TabIndex = 1;
            this.labelEtykieta.Text = "labelEtykieta";
            this.labelEtykieta.TextAlign = ContentAlignment.MiddleCenter;
            this.labelEtykieta.Click += new EventHandler(this.panelPodTlo_Click);
            this.labelEtykieta.DoubleClick += new EventHandler(this.labelEtykieta_DoubleClick);
            this.labelEtykieta.MouseEnter += new EventHandler(this.MousEnter);
            this.labelEtykieta.MouseLeave += new EventHandler(this.MouseLeavez);
            // 
            // pictureBoxMiniatura
            // 
            this.pictureBoxMiniatura.Location = new Point(5, 4);
            this.pictureBoxMiniatura.Margin = new Padding(4, 4, 4, 4);
            this.pictureBoxMiniatura.Name = "pictureBoxMiniatura";
            this.pictureBoxMiniatura.Size = new Size(101, 154);
            this.pictureBoxMiniatura.TabIndex = 0;
            this.pictureBoxMiniatura.TabStop = false;
            this.pictureBoxMiniatura.Click += new EventHandler(this.panelPodTlo_Click);
            this.pictureBoxMiniatura.DoubleClick += new EventHandler(this.labelEtykieta_DoubleClick);
            this.pictureBoxMiniatura.MouseEnter += new EventHandler(this.MousEnter);
            this.pictureBoxMiniatura.MouseLeave += new EventHandler(this.MouseLeavez);
            // 
            // MiniaturaDodatek
            // 
            this.AutoScaleDimensions = new SizeF(120F, 120F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.panelTlo);
            this.Margin = new Padding(4, 4, 4, 4);
            this.Name = "MiniaturaDodatek";
            this.Size = new Size(133, 169);
            this.Load += new EventHandler(this.UstawionyZdarzeniaMyszy);
            this.Click += new EventHandler(this.panelPodTlo_Click);
            this.DoubleClick += new EventHandler(this.labelEtykieta_DoubleClick);
            this.MouseEnter += new EventHandler(this.MousEnter);
            this.MouseLeave += new EventHandler(this.MouseLeavez);
            this.panelTlo.ResumeLayout(false);
            this.panelPodTlo.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBoxMiniatura)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
