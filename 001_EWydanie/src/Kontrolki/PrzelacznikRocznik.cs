/*
 * A year picker: a label shows the selected year between two picture-box arrows, and each arrow
 * steps the year by one and then raises its own event so the host can react. The constructor fixes
 * the lower bound six years back and starts on the current year. On Load, ListaLat supplies the
 * allowed range. An arrow is disabled when the year already sits at that range's edge, and a
 * disabled arrow gets a faded image. The range check runs only on Load, so the enabled state
 * reflects whatever Rok holds at that moment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using EWydanie.Properties;
using Klasy;
using System.Windows.Forms;

namespace EWydanie.Kontrolki
{
    /// <summary>
    /// Kontrolka do wyboru roku - składa się z dwóch przycisków ze strzałkami
    /// oraz kontrolki Label
    /// </summary>
    public class PrzelacznikRocznik : UserControl
    {
        #region Właściwość
        /// <summary>
        /// Backing value of Rok; the label text is derived from it and is refreshed only through
        /// the setter.
        /// </summary>
        private int _Rok;
        /// <summary>
        /// Rok
        /// </summary>
        public int Rok
        {
            set
            {
                _Rok = value;
                // The four leading spaces are for display only; _Rok keeps the plain number.
                lbRok.Text = "    " + value.ToString();
            }
            get { return _Rok; }
        }
        #endregion

        /// <summary>
        /// Lowest selectable year, fixed once when the control is created and not moved afterwards.
        /// </summary>
        private int RocznikMin;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public PrzelacznikRocznik()
        {
            DateTime dateTime = DateTime.Now;
            // With the current year Y taken from the clock at construction, the allowed range
            // starts at Y - 6.
            RocznikMin = dateTime.Year - 6;
            InitializeComponent();
            // Rok is assigned only after InitializeComponent because its setter writes to lbRok,
            // which does not exist before that call.
            dateTime = DateTime.Now;
            Rok = dateTime.Year;
        }

        /// <summary>
        /// Lista lat, które można wybrać w przełączniku
        /// - najwyżej 6 lat wstecz od bieżącego roku
        /// </summary>
        /// <returns></returns>
        private List<int> ListaLat()
        {
            List<int> lista = new List<int>();
            int rok = DateTime.Now.Year;
            // Adds Y - 6 through Y inclusive, seven years, rebuilt from the clock on every call.
            for (int a = RocznikMin; a <= rok; a++)
            {
                lista.Add(a);
            }
            //Dodaj jeszcze następny rok, gdy do jego początku został najwyżej jeden dzień
            DateTime dataAktualna = DateTime.Now;
            DateTime nowyRok = new DateTime(DateTime.Now.Year + 1, 1, 1);
            TimeSpan ts = nowyRok - dataAktualna;
            // TotalDays is truncated, so anything under two days left qualifies: 1.5 days becomes
            // 1 and adds Y + 1, while exactly 2.0 days does not.
            if ((int)ts.TotalDays <= 1)
            {
                lista.Add(nowyRok.Year);
            }
            return lista;
        }


        /// <summary>
        /// Zdarzenie przycisku do przejścia do kolejnego roku
        /// </summary>
        public event EventHandler OnClickPrzelacznikRokNext;

        /// <summary>
        /// Zdarzenie przycisk do przejścia do poprzedniego roku
        /// </summary>
        public event EventHandler OnClickPrzelacznikRokPrev;


        /// <summary>
        /// Przycisk do przejścia do Next roku
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbNext_Click(object sender, EventArgs e)
        {
            //Zwiększ rok
            Rok += 1;
            // Raised after Rok has changed, so handlers read the new year; the null check skips
            // raising when nobody has subscribed.
            if (OnClickPrzelacznikRokNext != null)
            {
                OnClickPrzelacznikRokNext(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Przycisk do przejścia do Previous roku
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbPrev_Click(object sender, EventArgs e)
        {
            // Steps back without comparing against RocznikMin; only the Enabled state set on Load
            // limits the clicks.
            Rok -= 1;
            if (OnClickPrzelacznikRokPrev != null)
            {
                OnClickPrzelacznikRokPrev(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Na załadowaniem kontrolki zablokuj przyciski na granicach zakresu lat,
        /// ustaw wielkość znaków graficznych i dodaj znaki graficzne
        /// (strzałki zablokowanych przycisków są wyszarzone)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrzelacznikRocznik_Load(object sender, EventArgs e)
        {
            // Example: with Rok at Y on Load and more than two days left in the year, the list
            // maximum is Y, so Next is disabled and Prev stays enabled unless Rok is at most Y -
            // 6.
            List<int> listaLat = ListaLat();
            //Rocznik minimalny - zablokuj przejście do poprzedniego roku
            if (Rok <= listaLat.Min())
            {
                pbPrev.Enabled = false;
            }
            //Rocznik maksymalny - zablokuj przejście do następnego roku
            if (Rok >= listaLat.Max())
            {
                pbNext.Enabled = false;
            }

            //Ustaw szerokość i wysokość zgodnie z obrazkami
            pbNext.Width = pbNext.Image.Width;
            // Sizes are taken from the designer images still in place, before the arrow images are
            // swapped for the resource ones below.
            pbNext.Height = pbNext.Image.Height;
            pbPrev.Width = pbPrev.Image.Width;
            pbPrev.Height = pbPrev.Image.Height;
            // The label's size follows its background image, and the year text is centred over it.
            lbRok.Width = lbRok.Image.Width;
            lbRok.Height = lbRok.Image.Height;

            //Strzałka do następnego roku
            Image imageNext = (Image)Resources.ResourceManager.GetObject("rokStrzalkaNext");
            if (pbNext.Enabled == true)
            {
                pbNext.Image = imageNext;
            }
            else
            {
                // A disabled arrow uses the same resource image passed through
                // ZmienPrzezroczystosc with 0.5f, while an enabled one uses the image unchanged.
                pbNext.Image = Klasy.Mechanizmy.ZmienPrzezroczystosc(imageNext, 0.5f);
            }

            //Strzałka do poprzedniego roku
            Image imagePrev = (Image)Resources.ResourceManager.GetObject("rokStrzalkaPrev");
            if (pbPrev.Enabled == true)
            {
                pbPrev.Image = imagePrev;
            }
            else
            {
                pbPrev.Image = Klasy.Mechanizmy.ZmienPrzezroczystosc(imagePrev, 0.5f);
            }
        }

        /// <summary>
        /// Zdarzenie malujące
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel1_Paint(object sender, PaintEventArgs e)
        { }


        protected override void Dispose(bool disposing)
        {
            // components holds only container-owned designer components; child controls are
            // released by base.Dispose through the Controls collection.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private IContainer components = null;
        private Panel panel1;
        private Panel panel2;
        private PictureBox pbNext;
        private PictureBox pbPrev;
        private Label lbRok;

        /// <summary>
        /// Designer layout: panel1 fills the control and holds panel2, which carries both arrows
        /// and the label; the label text is left empty here and filled later by the Rok setter.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PrzelacznikRocznik));
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.pbNext = new PictureBox();
            this.pbPrev = new PictureBox();
            this.lbRok = new Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this.pbNext)).BeginInit();
            ((ISupportInitialize)(this.pbPrev)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(483, 57);
            this.panel1.TabIndex = 0;
            this.panel1.Paint += new PaintEventHandler(this.panel1_Paint);
            // 
            // panel2
            // 
            this.panel2.Anchor = AnchorStyles.Top;
            this.panel2.Controls.Add(this.pbNext);
            this.panel2.Controls.Add(this.pbPrev);
            this.panel2.Controls.Add(this.lbRok);
            this.panel2.Location = new Point(110, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(263, 52);
            this.panel2.TabIndex = 0;
            // 
            // pbNext
            // 
            this.pbNext.Anchor = AnchorStyles.None;
            this.pbNext.Cursor = Cursors.Hand;
            this.pbNext.Image = ((Image)(resources.GetObject("pbNext.Image")));
            this.pbNext.Location = new Point(218, 7);
            this.pbNext.Name = "pbNext";
            this.pbNext.Size = new Size(39, 37);
            this.pbNext.TabIndex = 1;
            this.pbNext.TabStop = false;
            this.pbNext.Click += new EventHandler(this.pbNext_Click);
            // 
            // pbPrev
            // 
            this.pbPrev.Anchor = AnchorStyles.None;
            this.pbPrev.Cursor = Cursors.Hand;
            this.pbPrev.Image = ((Image)(resources.GetObject("pbPrev.Image")));
            this.pbPrev.Location = new Point(8, 7);
            this.pbPrev.Name = "pbPrev";
            this.pbPrev.Size = new Size(39, 37);
            this.pbPrev.TabIndex = 0;
            this.pbPrev.TabStop = false;
            this.pbPrev.Click += new EventHandler(this.pbPrev_Click);
            // 
            // lbRok
            // 
            this.lbRok.Anchor = AnchorStyles.None;
            this.lbRok.Font = new Font("Microsoft Sans Serif", 13F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.lbRok.ForeColor = Color.FromArgb(115, 77, 32);
            this.lbRok.Image = ((Image)(resources.GetObject("lbRok.Image")));
            this.lbRok.Location = new Point(49, 5);
            this.lbRok.Name = "lbRok";
            this.lbRok.Size = new Size(166, 41);
            this.lbRok.TabIndex = 2;
            this.lbRok.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // PrzelacznikRocznik
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.ForeColor = SystemColors.Control;
            this.Name = "PrzelacznikRocznik";
            this.Size = new Size(483, 57);
            this.Load += new EventHandler(this.PrzelacznikRocznik_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.pbNext)).EndInit();
            ((ISupportInitialize)(this.pbPrev)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
