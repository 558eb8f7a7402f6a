/*
 * Shows a tooltip-like box with a bold title above a body text, on a white panel with padding.
 * pokazChmurke fills both labels and places the box next to a cursor point, moving it left or down
 * when it would leave the given container. The labels' Resize events then size the box to fit both
 * texts. ukryjChmurke hides the box unless the cursor is still inside a given control, whose
 * rectangle it builds by adding offsets up the parent chain.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Klasy;

namespace EWydanie
{
	public class Chmurka : UserControl
	{
		private IContainer components;
		private Panel panelChmurki;
		private Label lblTresc;
		private Label lblTytul;

		#region Konstruktor Chmurka()
        public Chmurka()
		{
			this.InitializeComponent();
        }
		#endregion

		#region Metoda pokazChmurke()
		public void pokazChmurke(Control form, Point cursor, string tytul, string tresc)
		{
			// The box is hidden and repainted first, so it is not shown while the labels change
			// and the box moves.
			this.Visible = false;
			this.Refresh();

			lblTytul.Text = tytul;
			lblTresc.Text = tresc;

			int left = cursor.X;
            // The box's bottom edge sits at the cursor. For example, cursor (500, 300) with height
            // 42 gives top 258.
            int top = cursor.Y - Height;
            // With form width 600, box width 240 and cursor X 500, the right edge would be 740.
            // Since 740 is past 600, left becomes 260 and the box sits left of the cursor.
            if (left + Width > form.Width)
			{ 
				left -= Width;
			}
			if (top < form.Location.Y)
				top += Height;

			Point location2 = new Point(left, top);
			Location = location2;

			this.BringToFront();
			this.Visible = true;
			// The box takes the panel's current size after being shown.
			this.Size = panelChmurki.Size;
		}
		#endregion
		#region Metoda ukryjChmurke()
		public void ukryjChmurke(Control kontrolka, Point cursor)
		{
			int wysokosc = kontrolka.Height;
			int szerokosc = kontrolka.Width;

			int gornaY = 0;
            int lewaX = 0;
			int dolnaY = 0;
			int prawaX = 0;
			// The loop needs a Form among the ancestors, because it stops only when it reaches
			// one.
			while (!(kontrolka is Form))
			{
				// For a UserControl, the offset comes from this box's PointToScreen of that
				// control's location, not from the raw location.
				if (kontrolka is UserControl)
				{
					gornaY += this.PointToScreen(kontrolka.Location).Y;
					lewaX += this.PointToScreen(kontrolka.Location).X;
				}
				else
				{
					gornaY += kontrolka.Location.Y;
					lewaX += kontrolka.Location.X;
				}
				kontrolka = kontrolka.Parent;
			}
			dolnaY += gornaY + wysokosc;
			prawaX += lewaX + szerokosc;

			// The comparisons are strict, so a cursor exactly on the edge counts as outside and
			// hides the box.
			if (cursor.X > lewaX && cursor.X < prawaX && cursor.Y > gornaY && cursor.Y < dolnaY)
				return;

			this.Visible = false;
		} 
		#endregion

		private void Chmurka_Load(object sender, EventArgs e)
		{
			Mechanizmy.SetDoubleBuffered(this);
		}

		private void panelChmurki_Resize(object sender, EventArgs e)
		{
		}

		private void panelChmurki_Paint(object sender, PaintEventArgs e)
		{
		}

        #region Metoda etykieta_Resize()
        // metoda jest uaktywniana, kiedy rozmiar etykiety się zmienia
        // zmienia rozmiar chmurki, żeby wszystkie komponenty się zmieściły
        private void etykieta_Resize(object sender, EventArgs e)
        {
            // With labels 48 and 45 wide, each 14 high, and padding 10, the box becomes 68 by 48.
            // A label with empty text adds no height.
            int width = 0;
            int wysokoscTytulu = 0;
            int wysokoscTresci = 0;
            if (this.lblTytul.Width > this.lblTresc.Width)
                width = this.lblTytul.Width;
            else 
                width = this.lblTresc.Width;

            if (this.lblTytul.Text != string.Empty)
                wysokoscTytulu = this.lblTytul.Height;
            else
                wysokoscTytulu = 0;

            if (this.lblTresc.Text != string.Empty)
                wysokoscTresci = this.lblTresc.Height;
            else
                wysokoscTresci = 0;

            this.Width = width + this.panelChmurki.Padding.Left + this.panelChmurki.Padding.Right;
            this.Height = wysokoscTytulu + wysokoscTresci + this.panelChmurki.Padding.Top + this.panelChmurki.Padding.Bottom;
        }
        #endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.panelChmurki = new Panel();
			this.lblTresc = new Label();
			this.lblTytul = new Label();
			this.panelChmurki.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelChmurki
			// 
			this.panelChmurki.AutoSize = true;
			this.panelChmurki.BackColor = Color.White;
			this.panelChmurki.Controls.Add(this.lblTresc);
			this.panelChmurki.Controls.Add(this.lblTytul);
			this.panelChmurki.Dock = DockStyle.Fill;
			this.panelChmurki.Location = new Point(0, 0);
			this.panelChmurki.Name = "panelChmurki";
			this.panelChmurki.Padding = new Padding(10);
			this.panelChmurki.Size = new Size(240, 42);
			this.panelChmurki.TabIndex = 0;
			this.panelChmurki.Paint += new PaintEventHandler(this.panelChmurki_Paint);
			this.panelChmurki.Resize += new EventHandler(this.panelChmurki_Resize);
			// 
			// lblTresc
			// 
			this.lblTresc.AutoEllipsis = true;
			this.lblTresc.AutoSize = true;
			this.lblTresc.Dock = DockStyle.Top;
			this.lblTresc.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.lblTresc.Location = new Point(10, 24);
			this.lblTresc.MaximumSize = new Size(220, 0);
			this.lblTresc.Name = "lblTresc";
			this.lblTresc.Size = new Size(45, 14);
			this.lblTresc.TabIndex = 1;
			this.lblTresc.Text = "Treść";
			this.lblTresc.Resize += new EventHandler(this.etykieta_Resize);
			// 
			// lblTytul
			// 
			this.lblTytul.AutoEllipsis = true;
			this.lblTytul.AutoSize = true;
			this.lblTytul.Dock = DockStyle.Top;
			this.lblTytul.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.lblTytul.Location = new Point(10, 10);
			this.lblTytul.MaximumSize = new Size(220, 0);
			this.lblTytul.Name = "lblTytul";
			this.lblTytul.Size = new Size(48, 14);
			this.lblTytul.TabIndex = 0;
			this.lblTytul.Text = "Tytuł";
			this.lblTytul.Resize += new EventHandler(this.etykieta_Resize);
			// 
			// Chmurka
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.panelChmurki);
			this.DoubleBuffered = true;
			this.Name = "Chmurka";
			this.Size = new Size(240, 42);
			this.Load += new EventHandler(this.Chmurka_Load);
			this.panelChmurki.ResumeLayout(false);
			this.panelChmurki.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
    }

}
