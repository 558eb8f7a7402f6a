/*
 * A WinForms tile that shows a product cover image in a picture box filling the whole control. The
 * host sets the product data, tooltip content and Miniatura image through plain properties. When
 * the control loads, Miniatura is copied into the picture box. Clicks and mouse enter/leave on the
 * picture box are re-raised as the control's own events, so subscribers receive the tile rather
 * than the inner picture box.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using EWydanieBaza.Entities;
using EWydanie.EWydanieWs;
using Klasy;

namespace EWydanie
{
    public class MiniaturaProduktu : UserControl
    {
        private bool _jestPolaczeniezWs;
        private System.ComponentModel.IContainer components;
        private PictureBox pbEWydanie;
        private Image _Miniatura;
        private Produkt _Produkt;
        private int _Id_Produkt;
        private int _Rok;
        private int _Id_Typ;
        private int _Id;
        private Klasy.Klasy.ChmurkaTresc _Nazwa;

        public bool JestPolaczenieZWs
        {
            get { return _jestPolaczeniezWs; }
            set { _jestPolaczeniezWs = value; }
        }

        public Produkt Produkt
        {
            get { return _Produkt; }
            set { _Produkt = value; }
        }
        public int IdProdukt
        {
            get { return _Id_Produkt; }
            set { _Id_Produkt = value; }
        }
        public int Rok
        {
            get { return _Rok; }
            set { _Rok = value; }
        }
        public int IdTyp
        {
            get { return _Id_Typ; }
            set { _Id_Typ = value; }
        }
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        public Klasy.Klasy.ChmurkaTresc Nazwa
        {
            get { return _Nazwa; }
            set { _Nazwa = value; }
        }
        public Image Miniatura 
        {
            get { return _Miniatura; } 
            set { _Miniatura = value; }        
        }

        /// <summary>
        /// Write-only: true disables the tile and its picture box, false enables them.
        /// </summary>
        public bool Nieaktywna
        {
            // Setting true disables both the tile and the picture box, which stops the click and
            // hover handlers below from firing.
            set
            {
                Enabled = !value;
                pbEWydanie.Enabled = !value;
            }
        }

        public MiniaturaProduktu()
        {
            InitializeComponent();
        }

        void MiniaturaProduktu_Load(object sender, EventArgs e) 
        {
            // The image is read only once, at load time, so Miniatura must be assigned before the
            // control loads; later assignments do not change what is shown.
            pbEWydanie.Image = this.Miniatura;
            pbEWydanie.Refresh();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // ParentForm is null unless the control sits on a Form when its handle is created, so
            // the control must be placed on a form before it is shown.
            this.ParentForm.FormClosing += new FormClosingEventHandler(ParentForm_FormClosing);
        }


        void ParentForm_FormClosing(object sender, FormClosingEventArgs e) { }

        private void UstawOkladke(Produkt produkt, int rok, PictureBox pictureBox)
        {       
            new EWydanieWs.EWydanieWs().WyswietlOkladke(produkt, rok, pictureBox, JestPolaczenieZWs);
        }

        private void AddControl(Control container, Control child)
        {
            if (container.InvokeRequired)
            {
                this.Invoke(new Action<Control, Control>(this.AddControl), new object[] { container, child });
                return;
            }
            
            container.Controls.Add(child);
        }

        private void Refresh(Control control)
        {
            if (control.InvokeRequired)
            {
                control.Parent.Invoke(new Action<Control>(this.Refresh), new object[] { control });
                return;
            }
            control.Refresh();
        }

        private void HideControl(Control control)
        {
            if (control.InvokeRequired)
            {
                control.Parent.Invoke(new Action<Control>(this.HideControl), new object[] { control });
                return;
            }
            control.Visible = false;
        }

        public event EventHandler OnClick;
        void pbEWydanie_Click(object sender, EventArgs e)
        {
            // With no subscribers the event is null and the click is ignored; sender is always
            // this tile.
            if (OnClick != null)
            {
                OnClick(this, EventArgs.Empty);
            }
        }

        public event EventHandler OnMouseEnter;
        /// <summary>
        /// Runs for hovering both the picture box and the tile itself, because InitializeComponent
        /// wires both to this handler.
        /// </summary>
        void pbEWydanie_MouseEnter(object sender, EventArgs e)
        {
            if (OnMouseEnter != null)
            {
                OnMouseEnter(this, EventArgs.Empty);
            }        
        }

        public event EventHandler OnMouseLeave;
        void pbEWydanie_MouseLeave(object sender, EventArgs e) 
        {
            if (OnMouseLeave != null)
            {
                OnMouseLeave(this, EventArgs.Empty);
            }        
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when it exists; base.Dispose then disposes child
            // controls such as the picture box.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 138×195 tile with DPI scaling and double buffering. The picture box uses the
        /// hand cursor and is docked to fill the tile, so its size follows the tile's size.
        /// </summary>
        private void InitializeComponent()
        {
            this.pbEWydanie = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbEWydanie)).BeginInit();
            this.SuspendLayout();
            // 
            // pbEWydanie
            // 
            pbEWydanie.BackColor = System.Drawing.Color.White;
            pbEWydanie.Cursor = System.Windows.Forms.Cursors.Hand;
            pbEWydanie.Dock = System.Windows.Forms.DockStyle.Fill;
            pbEWydanie.Location = new System.Drawing.Point(0, 0);
            pbEWydanie.Name = "pbEWydanie";
            pbEWydanie.Size = new System.Drawing.Size(138, 195);
            pbEWydanie.TabIndex = 0;
            pbEWydanie.TabStop = false;
            pbEWydanie.Click += new System.EventHandler(pbEWydanie_Click);
            pbEWydanie.MouseEnter += new System.EventHandler(pbEWydanie_MouseEnter);
            pbEWydanie.MouseLeave += new System.EventHandler(pbEWydanie_MouseLeave);
            // 
            // MiniaturaProduktu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pbEWydanie);
            this.DoubleBuffered = true;
            this.Name = "MiniaturaProduktu";
            this.Size = new System.Drawing.Size(138, 195);
            this.Load += new System.EventHandler(MiniaturaProduktu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbEWydanie)).EndInit();
            this.MouseEnter += new EventHandler(pbEWydanie_MouseEnter);
            this.MouseLeave += new EventHandler(pbEWydanie_MouseLeave);
            this.ResumeLayout(false);

        }
    }
}
