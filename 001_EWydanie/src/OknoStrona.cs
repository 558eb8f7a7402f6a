/*
 * Shows one page of a product as a zoomable picture in an MDI child window, with clickable
 * outlines that jump to other pages. A page is loaded by decrypting its image file from the
 * product's graphics folder, using a password built from activation data. The outline panels for
 * that page number are then laid over the picture and scaled to its displayed width. The zoom
 * slider's value is the picture's width in pixels, and its range follows the panel width. Keys,
 * the page switcher and outline clicks all change pages through ZmienStrone or PrzejdzDoStrony,
 * which reload via WczytajStrone.
 */
using EWydanie.Aktywacja;
using EWydanie.AktywacjaWebService;
using EWydanie.Enums;
using EWydanie.Kontrolki;
using EWydanieBaza.Entities;
using EWydanieTypyWyliczeniowe;
using EWydanieUstawienia;
using Klasy;
using MyInfoDialog;
using ObrysowywanieKontrolkiProject;
using ObrysowywanieKontrolkiProject.Controls;
using ObrysowywanieKontrolkiProject.Entities;
using ObrysowywanieKontrolkiProject.Enums;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace EWydanie
{
    public class OknoStrona : Form
	{
		/// <summary>
		/// Current page number, 1-based: every navigation path keeps it between 1 and
		/// Produkt.IloscStron.
		/// </summary>
		private int strona;

		private Produkt produkt;

		/// <summary>
		/// Root folder of the product; page images are looked up under its Ustawienia.KatalogGrafik
		/// subfolder.
		/// </summary>
		private string katalogProduktu;

		private IContainer components;

		private PictureBox obrazek;

		private Panel panelZdjecie;

		private Panel panel2;

		private Label labelInfo;

		private TrackBar trackBarPowiekszenia;

		private Panel panel1;

		private Label labelPowiekszenie;

		private Panel panelSlider;

		private Panel panelDolny;

		private PrzelacznikStron przelacznikStron;

		public int Strona
		{
			get
			{
				return this.strona;
			}
			// Setting the page alone shows nothing new; PrzejdzDoStrony also reloads the picture.
			set
			{
				this.strona = value;
			}
		}

		public Produkt Produkt
		{
			get
			{
				return this.produkt;
			}
			set
			{
				this.produkt = value;
			}
		}

		/// <summary>
		/// ProcessCmdKey runs before the focused control sees the key, so returning true keeps Tab
		/// and the arrow keys from moving focus or the slider. Left and Right turn pages, while Up
		/// and Down are swallowed.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.Tab)
			{
				return true;
			}
			switch (keyData)
			{
			case Keys.Left:
				this.ZmienStrone(KtoraStrona.POPRZEDNIA);
				return true;
			case Keys.Up:
				return true;
			case Keys.Right:
				this.ZmienStrone(KtoraStrona.NASTEPNA);
				return true;
			case Keys.Down:
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// The cast requires e to be a HandledMouseEventArgs, or it throws; marking it handled
		/// stops the default wheel handling.
		/// </summary>
		private void obrazek_MouseWheel(object c, EventArgs e)
		{
			((HandledMouseEventArgs)e).Handled = true;
		}

		/// <summary>
		/// The MDI parent must be an OknoGlowne, or the cast throws. The slider range is set before
		/// the first page is loaded, while the final sizing waits for Shown, once the maximized
		/// layout is known.
		/// </summary>
		private void OknoStrona_Load(object c, EventArgs e)
		{
			this.WindowState = FormWindowState.Minimized;
			this.ControlBox = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.WindowState = FormWindowState.Maximized;
			((OknoGlowne)this.MdiParent).UstawMenu(this.Name);
			this.UstawZakresPowiekszenia();
			this.WczytajStrone();
			this.panelZdjecie.Select();
		}

		private void OknoStrona_Shown(object c, EventArgs e)
		{
			this.UstawWymiaryPublic(TrybOknaStrona.NAJLEPSZE_DOPASOWANIE);
		}

		/// <summary>
		/// Outlines are removed before decrypting. If loading fails, the error is shown and the
		/// previous image stays, but without its outlines. The picture box keeps its current size,
		/// so the new image is stretched to it until UstawWymiary runs.
		/// </summary>
		private void WczytajStrone()
		{
			this.UsunObrysy();
			this.obrazek.Select();
			this.labelInfo.Text = string.Format("{0} - strona {1} z {2}", this.Produkt.PelnaNazwa, this.Strona, this.Produkt.IloscStron);
			string text = Path.Combine(this.katalogProduktu, Ustawienia.KatalogGrafik + Path.DirectorySeparatorChar);
			try
			{
				AktywacjaAplikacjiInfo aktywacjaAplikacjiInfo = new AktywacjaAplikacji().PobierzInformacje(false);
				string password = string.Concat(new string[]
				{
					SzyfrowanieDeszyfrowanie.getPasswordPrzedrostek(),
					aktywacjaAplikacjiInfo.KluczStart
				});
				// Encrypted page files are named by page number plus the encrypted extension
				// inside the graphics folder of the product. The previous page's image is released
				// once the new one is shown.
				Image poprzedni = this.obrazek.Image;
				this.obrazek.Image = SzyfrowanieDeszyfrowanie.DeszyfrujZdjecie(text + this.Strona.ToString() + Ustawienia.RozszerzenieZaszyfrowane, password);
				if (poprzedni != null)
				{
					poprzedni.Dispose();
				}
				// Scrolls back to the top of the panel so each new page is shown from its start.
				this.panelZdjecie.AutoScrollPosition = new Point(0, 0);
				this.przelacznikStron.NumerStronyUstaw(this.Strona, this.Produkt.IloscStron);
				// Outlines are built only after the new image is set, because WczytajObrysy
				// returns early on a null image and SkalujObrysy needs the image width.
				this.WczytajObrysy();
				this.SkalujObrysy();
			}
			catch (Exception ex)
			{
				MyError.Pokaz("Nie udało się wczytać strony.", ex.Message, "Błąd");
			}
		}

		/// <summary>
		/// Only the first outlined-image entry whose NumerStrony equals the current page is used.
		/// Of its outlines, only those linking from the picture to an article's page get a
		/// clickable panel.
		/// </summary>
		private void WczytajObrysy()
		{
			this.UsunObrysy();
			if (this.obrazek.Image == null || this.Produkt.ObrysowaneObrazki == null)
			{
				return;
			}
			if (!this.Produkt.ObrysowaneObrazki.Any<ObrysowanyObrazek>())
			{
				return;
			}
			if (!this.Produkt.ObrysowaneObrazki.Where(new Func<ObrysowanyObrazek, bool>(this.CzyNaBiezacejStronie)).Any<ObrysowanyObrazek>())
			{
				return;
			}
			foreach (Obrys obrys in this.Produkt.ObrysowaneObrazki.Where(new Func<ObrysowanyObrazek, bool>(this.CzyNaTejStronie)).First<ObrysowanyObrazek>().Obrysy)
			{
				if (obrys.Link != null && obrys.Link.ZrodloLinku == ObrysZrodloLinku.OBRAZEK && obrys.Link.CelLinku == ObrysCelLinku.ARTYKUL && obrys.Link.OtwieranaTresc == ObrysLinkOtwieranaTresc.STRONA)
				{
					ShapePanel shapePanel = new ShapePanel(obrys, false);
					shapePanel.TloStandardowe = Ustawienia.ObrysTloStandardowe;
					shapePanel.TloZaznaczony = Ustawienia.ObrysTloZaznaczony;
					shapePanel.Cursor = Cursors.Hand;
					shapePanel.Click += new EventHandler(this.Obrys_Click);
					this.obrazek.Controls.Add(shapePanel);
				}
			}
		}

		/// <summary>
		/// Factor example: a 1000-pixel-wide image shown 800 pixels wide gives 0.8 on both axes.
		/// Each panel is hidden while SkalowanieOdwroc and Scale run, and the factor is stored in
		/// OstatniaSkalaPowiekszenia.
		/// </summary>
		private void SkalujObrysy()
		{
			if (this.obrazek.Image == null)
			{
				return;
			}
			float num = (float)this.obrazek.Width / (float)this.obrazek.Image.Width;
			foreach (ShapePanel shapePanel in this.obrazek.Controls)
			{
				shapePanel.Visible = false;
				shapePanel.SkalowanieOdwroc();
				SizeF sizeF = new SizeF(num, num);
				shapePanel.Scale(sizeF);
				shapePanel.OstatniaSkalaPowiekszenia = sizeF;
				shapePanel.Visible = true;
			}
		}

		/// <summary>
		/// The same link conditions as in WczytajObrysy are checked again here. The article is
		/// searched with FirstOrDefaultFromMany, using powiazaneArtykuly as the child selector. A
		/// match with no page or a page outside 1..IloscStron is ignored.
		/// </summary>
		private void Obrys_Click(object c, EventArgs e)
		{
			ShapePanel shapePanel = c as ShapePanel;
			if (shapePanel == null || shapePanel.Obrys == null || shapePanel.Obrys.Link == null)
			{
				return;
			}
			if (shapePanel.Obrys.Link.ZrodloLinku != ObrysZrodloLinku.OBRAZEK || shapePanel.Obrys.Link.CelLinku != ObrysCelLinku.ARTYKUL || shapePanel.Obrys.Link.OtwieranaTresc != ObrysLinkOtwieranaTresc.STRONA)
			{
				return;
			}
			Artykul artykul = this.Produkt.Artykuly.FirstOrDefaultFromMany((Artykul x) => x.powiazaneArtykuly, (Artykul x) => x.idArtykul == shapePanel.Obrys.Link.IdArtykul);
			if (artykul != null && artykul.strona > 0 && artykul.strona <= this.Produkt.IloscStron)
			{
				this.PrzejdzDoStrony(artykul.strona);
			}
		}

		/// <summary>
		/// WczytajStrone shows its own load errors, so this catch mostly reports the range check
		/// below. The cursor is reset on both paths.
		/// </summary>
		public void PrzejdzDoStrony(int strona)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				// Out-of-range pages raise an error shown to the user; the catch restores the
				// cursor first.
				if (strona <= 0 || strona > this.Produkt.IloscStron)
				{
					throw new Exception("Wystąpił nienznany problem przy próbie zmiany strony. Proszę o kontakt w celu rozwiązania problemu.");
				}
				this.Strona = strona;
				this.WczytajStrone();
				this.Cursor = Cursors.Default;
			}
			catch (Exception ex)
			{
				this.Cursor = Cursors.Default;
				MyError.Pokaz(ex.Message, "Błąd");
			}
		}

		/// <summary>
		/// The two divisions cancel, so the picture width equals the slider value. Example: slider
		/// 800 and image 1000x1400 give width 800 and height 800*1400/1000 = 1120.
		/// </summary>
		private void UstawWymiary()
		{
			if (this.obrazek.Image == null)
			{
				return;
			}
			float num3 = (float)this.panelZdjecie.Width - (float)SystemInformation.VerticalScrollBarWidth;
			float num5 = (float)this.trackBarPowiekszenia.Value / num3;
			float num4 = (float)this.obrazek.Image.Width;
			float num2 = (float)this.obrazek.Image.Height;
			float num6 = num3 / num4 * num2;
			this.obrazek.Width = (int)(num3 * num5);
			this.obrazek.Height = (int)(num6 * num5);
			// X centres the picture in the panel width, minus the scrollbar when it is visible. Y
			// is the negated scroll offset, because child locations in a scrolled panel are
			// relative to the visible area.
			this.obrazek.Location = new Point(((this.panelZdjecie.Width - ((!this.panelZdjecie.VerticalScroll.Visible) ? 0 : SystemInformation.VerticalScrollBarWidth)) - this.obrazek.Width) / 2, -this.panelZdjecie.VerticalScroll.Value);
			this.obrazek.Refresh();
		}

		private void trackBarPowiekszenia_ValueChanged(object c, EventArgs e)
		{
			this.UstawWymiary();
		}

		public void UstawWymiaryPublic(TrybOknaStrona tryb)
		{
			switch (tryb)
			{
			case TrybOknaStrona.NAJLEPSZE_DOPASOWANIE:
				// Best fit is 80% of the slider maximum, e.g. 1168 gives (int)934.4 = 934.
				this.trackBarPowiekszenia.Value = (int)((decimal)this.trackBarPowiekszenia.Maximum * 0.8m);
				this.UstawWymiary();
				break;
			case TrybOknaStrona.TRYB_WYSWEITLANIA_DOPASOWANA_SZEROKOSC:
				this.trackBarPowiekszenia.Value = this.trackBarPowiekszenia.Maximum;
				this.UstawWymiary();
				break;
			case TrybOknaStrona.TRYB_WYSWEITLANIA_DOPASOWANA_WYSOKOSC:
			{
				// If the picture height is zero, the decimal division below throws
				// DivideByZeroException. Example: panel 600 high, picture 1200 high and slider 900
				// give d = 0.5 and a new value of 450.
				int num3 = this.panelZdjecie.HorizontalScroll.Visible ? SystemInformation.HorizontalScrollBarHeight : 0;
				// Ratio of the visible panel height to the current picture height, applied to the
				// slider so the whole page fits vertically; the result is clamped to the slider
				// range, since setting Value outside it throws.
				decimal d = (decimal)(this.panelZdjecie.Height - num3) / (decimal)this.obrazek.Height;
				this.trackBarPowiekszenia.Value = Math.Max(this.trackBarPowiekszenia.Minimum, Math.Min((int)((decimal)this.trackBarPowiekszenia.Value * d), this.trackBarPowiekszenia.Maximum));
				this.UstawWymiary();
				break;
			}
			case TrybOknaStrona.TRYB_POWIEKSZENIE:
			{
				// Each zoom step moves the picture width by 100 pixels, clamped to the slider
				// range.
				int wartosc = this.trackBarPowiekszenia.Value + 100;
				if (wartosc > this.trackBarPowiekszenia.Maximum)
				{
					wartosc = this.trackBarPowiekszenia.Maximum;
				}
				this.trackBarPowiekszenia.Value = wartosc;
				this.UstawWymiary();
				break;
			}
			case TrybOknaStrona.TRYB_POMNIEJSZENIE:
			{
				int wartosc = this.trackBarPowiekszenia.Value - 100;
				if (wartosc < this.trackBarPowiekszenia.Minimum)
				{
					wartosc = this.trackBarPowiekszenia.Minimum;
				}
				this.trackBarPowiekszenia.Value = wartosc;
				this.UstawWymiary();
				break;
			}
			case TrybOknaStrona.TRYB_WYSWEITLANIA_DOPASOWANA_BRAK:
				// The full-screen window is modal and gets the current image; it is disposed when
				// closed.
				using (OknoPelnyEkran oknoPelnyEkran = new OknoPelnyEkran(this.obrazek.Image))
				{
					oknoPelnyEkran.ShowDialog();
				}
				break;
			}
		}

		/// <summary>
		/// The print document and dialog live only for this call. Printing starts only after the
		/// user confirms the dialog.
		/// </summary>
		public void DrukujPojedynczaStrone()
		{
			using (PrintDocument printDocument = new PrintDocument())
			using (PrintDialog printDialog = new PrintDialog())
			{
				printDocument.PrintPage += new PrintPageEventHandler(this.printDocument_PrintPage);
				printDialog.Document = printDocument;
				if (printDialog.ShowDialog() == DialogResult.OK)
				{
					printDocument.Print();
				}
			}
		}

		private void printDocument_PrintPage(object c, PrintPageEventArgs e)
		{
			// The current page image is drawn once from the page origin, stretched to the default
			// page size; HasMorePages is never set, so exactly one page prints.
			e.Graphics.DrawImage(this.obrazek.Image, 0, 0, this.MilimetryNaPiksele(Ustawienia.DomyslnaSzerokoscStrony), this.MilimetryNaPiksele(Ustawienia.DomyslnaWysokoscStrony));
		}

		private int MilimetryNaPiksele(double wymiar)
		{
			// Converts millimetres to the printer's page units, hundredths of an inch, e.g. 210 mm
			// gives 827.
			return (int)System.Math.Round(100.0 * wymiar / 25.4, 0);
		}

		private void obrazek_SizeChanged(object c, EventArgs e)
		{
			this.SkalujObrysy();
		}

		/// <summary>
		/// The range is recomputed first; WinForms TrackBar pulls Value into a new range. Scrolling
		/// and the picture are switched off while resizing and restored afterwards. The page
		/// switcher is then re-centred in the bottom panel, shifted left by the scrollbar width
		/// when that is visible.
		/// </summary>
		private void panelZdjecie_SizeChanged(object c, EventArgs e)
		{
			this.UstawZakresPowiekszenia();
			this.panelZdjecie.AutoScroll = false;
			this.obrazek.Visible = false;
			this.UstawWymiary();
			this.obrazek.Visible = true;
			this.panelZdjecie.AutoScroll = true;
			int num2 = -(this.panelZdjecie.VerticalScroll.Visible ? SystemInformation.VerticalScrollBarWidth : 0);
			this.przelacznikStron.Location = new Point((this.panelDolny.Width - this.przelacznikStron.Width) / 2 + num2, this.przelacznikStron.Location.Y);
		}

		/// <summary>
		/// Example: a panel 1200 wide with a 17-pixel scrollbar gives maximum 1168, minimum 292 and
		/// a tick every 87.
		/// </summary>
		private void UstawZakresPowiekszenia()
		{
			this.trackBarPowiekszenia.Maximum = this.panelZdjecie.Width - SystemInformation.VerticalScrollBarWidth - 15;
			this.trackBarPowiekszenia.Minimum = this.trackBarPowiekszenia.Maximum / 4;
			this.trackBarPowiekszenia.TickFrequency = (this.trackBarPowiekszenia.Maximum - this.trackBarPowiekszenia.Minimum) / 10;
		}

		/// <summary>
		/// KeyPreview lets the form see keys first: Home and End jump to the first and last page,
		/// and numpad + and - zoom.
		/// </summary>
		private void OknoStrona_KeyDown(object c, KeyEventArgs e)
		{
			Keys keyData = e.KeyCode;
			switch (keyData)
			{
			case Keys.End:
				this.ZmienStrone(KtoraStrona.OSTATNIA);
				e.Handled = true;
				break;
			case Keys.Home:
				this.ZmienStrone(KtoraStrona.PIERWSZA);
				e.Handled = true;
				break;
			case Keys.Add:
				this.UstawWymiaryPublic(TrybOknaStrona.TRYB_POWIEKSZENIE);
				e.Handled = true;
				break;
			case Keys.Subtract:
				this.UstawWymiaryPublic(TrybOknaStrona.TRYB_POMNIEJSZENIE);
				e.Handled = true;
				break;
			}
		}

		private void przelacznikStron_StronaNastepnaButtonClick(object c, EventArgs e)
		{
			this.ZmienStrone(KtoraStrona.NASTEPNA);
		}

		private void przelacznikStron_StronaOstatniaButtonClick(object c, EventArgs e)
		{
			this.ZmienStrone(KtoraStrona.OSTATNIA);
		}

		private void przelacznikStron_StronaPierwszaButtonClick(object c, EventArgs e)
		{
			this.ZmienStrone(KtoraStrona.PIERWSZA);
		}

		private void przelacznikStron_StronaPoporzedniaButtonClick(object c, EventArgs e)
		{
			this.ZmienStrone(KtoraStrona.POPRZEDNIA);
		}

		/// <summary>
		/// A target of 0 means no move, e.g. POPRZEDNIA on page 1 or NASTEPNA on the last page, so
		/// nothing reloads.
		/// </summary>
		private void ZmienStrone(KtoraStrona ktora)
		{
			if (this.Produkt == null || this.Produkt.IloscStron <= 0)
			{
				return;
			}
			int num2 = 0;
			switch (ktora)
			{
			case KtoraStrona.PIERWSZA:
				num2 = 1;
				break;
			case KtoraStrona.POPRZEDNIA:
				if (this.Strona - 1 > 0)
				{
					num2 = this.Strona - 1;
				}
				break;
			case KtoraStrona.NASTEPNA:
				if (this.Strona + 1 <= this.Produkt.IloscStron)
				{
					num2 = this.Strona + 1;
				}
				break;
			case KtoraStrona.OSTATNIA:
				num2 = this.Produkt.IloscStron;
				break;
			}
			if (num2 <= 0)
			{
				return;
			}
			this.PrzejdzDoStrony(num2);
		}

		private void obrazek_MouseEnter(object c, EventArgs e)
		{
			this.obrazek.Select();
		}

		private void OknoStrona_FormClosing(object c, FormClosingEventArgs e)
		{
		}

		private void UsunObrysy()
		{
			// The controls are copied to a list first, since disposing a control removes it from
			// the collection being iterated. The Cast requires every child of the picture to be a
			// ShapePanel.
			foreach (ShapePanel shapePanel in this.obrazek.Controls.Cast<ShapePanel>().ToList<ShapePanel>())
			{
				shapePanel.Click -= new EventHandler(this.Obrys_Click);
				shapePanel.Posprzataj();
				shapePanel.Dispose();
			}
			this.obrazek.Controls.Clear();
		}

		/// <summary>
		/// Runs on FormClosed and releases the outlines, the decrypted image and the picture box.
		/// </summary>
		private void Posprzataj()
		{
			this.UsunObrysy();
			if (this.obrazek.Image != null)
			{
				this.obrazek.Image.Dispose();
			}
			this.obrazek.Dispose();
		}

		private void OknoStrona_FormClosed(object c, FormClosedEventArgs e)
		{
			this.Posprzataj();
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
		/// Builds the layout: a title strip at the top, the scrollable picture panel in the middle,
		/// and a bottom bar with the page switcher and the zoom slider. KeyPreview is on, and the
		/// picture starts hidden until it is sized.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelZdjecie = new Panel();
			this.obrazek = new PictureBox();
			this.panel2 = new Panel();
			this.labelInfo = new Label();
			this.trackBarPowiekszenia = new TrackBar();
			this.panel1 = new Panel();
			this.panelSlider = new Panel();
			this.labelPowiekszenie = new Label();
			this.panelDolny = new Panel();
			this.przelacznikStron = new PrzelacznikStron();
			this.panelZdjecie.SuspendLayout();
			((ISupportInitialize)this.obrazek).BeginInit();
			((ISupportInitialize)this.trackBarPowiekszenia).BeginInit();
			this.panel1.SuspendLayout();
			this.panelSlider.SuspendLayout();
			this.panelDolny.SuspendLayout();
			base.SuspendLayout();
			this.panelZdjecie.AutoScroll = true;
			this.panelZdjecie.AutoSize = true;
			this.panelZdjecie.BackColor = SystemColors.ControlLight;
			this.panelZdjecie.Controls.Add(this.obrazek);
			this.panelZdjecie.Dock = DockStyle.Fill;
			this.panelZdjecie.Location = new Point(0, 33);
			this.panelZdjecie.Name = "panelZdjecie";
			this.panelZdjecie.Size = new Size(1169, 570);
			this.panelZdjecie.TabIndex = 1;
			this.panelZdjecie.SizeChanged += new EventHandler(this.panelZdjecie_SizeChanged);
			this.obrazek.BackColor = Color.FromArgb(224, 224, 224);
			this.obrazek.Location = new Point(0, 0);
			this.obrazek.Name = "Obrazek";
			this.obrazek.Size = new Size(1169, 372);
			this.obrazek.SizeMode = PictureBoxSizeMode.StretchImage;
			this.obrazek.TabIndex = 0;
			this.obrazek.TabStop = false;
			this.obrazek.Visible = false;
			this.obrazek.SizeChanged += new EventHandler(this.obrazek_SizeChanged);
			this.obrazek.MouseEnter += new EventHandler(this.obrazek_MouseEnter);
			this.panel2.AutoSize = true;
			this.panel2.BackColor = Color.Red;
			this.panel2.Dock = DockStyle.Top;
			this.panel2.Location = new Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(1169, 0);
			this.panel2.TabIndex = 3;
			this.labelInfo.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.labelInfo.AutoEllipsis = true;
			this.labelInfo.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
			this.labelInfo.Location = new Point(3, 7);
			this.labelInfo.Name = "labelInfoONumeriePrzedmiotu";
			this.labelInfo.Size = new Size(1163, 18);
			this.labelInfo.TabIndex = 3;
			this.labelInfo.Text = "Tutaj będzie wyświetlony numer Egzemplarza o numerze inwentaryzacji: ABC12345689";
			this.labelInfo.TextAlign = ContentAlignment.MiddleCenter;
			this.trackBarPowiekszenia.AutoSize = false;
			this.trackBarPowiekszenia.LargeChange = 0;
			this.trackBarPowiekszenia.Location = new Point(80, 3);
			this.trackBarPowiekszenia.Minimum = 1;
			this.trackBarPowiekszenia.Name = "trackBarPowiekszenia";
			this.trackBarPowiekszenia.Size = new Size(123, 33);
			this.trackBarPowiekszenia.SmallChange = 0;
			this.trackBarPowiekszenia.TabIndex = 0;
			this.trackBarPowiekszenia.Value = 3;
			this.trackBarPowiekszenia.ValueChanged += new EventHandler(this.trackBarPowiekszenia_ValueChanged);
			this.panel1.Controls.Add(this.labelInfo);
			this.panel1.Dock = DockStyle.Top;
			this.panel1.Location = new Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(1169, 33);
			this.panel1.TabIndex = 2;
			this.panelSlider.Controls.Add(this.trackBarPowiekszenia);
			this.panelSlider.Controls.Add(this.labelPowiekszenie);
			this.panelSlider.Dock = DockStyle.Right;
			this.panelSlider.Location = new Point(963, 0);
			this.panelSlider.Name = "panelSlider";
			this.panelSlider.Size = new Size(206, 36);
			this.panelSlider.TabIndex = 4;
			this.labelPowiekszenie.AutoSize = true;
			this.labelPowiekszenie.Location = new Point(18, 11);
			this.labelPowiekszenie.Name = "labelWielkoscPracowni";
			this.labelPowiekszenie.Size = new Size(62, 13);
			this.labelPowiekszenie.TabIndex = 1;
			this.labelPowiekszenie.Text = "&Powiększenie";
			this.panelDolny.BackColor = Color.DarkGray;
			this.panelDolny.Controls.Add(this.przelacznikStron);
			this.panelDolny.Controls.Add(this.panelSlider);
			this.panelDolny.Dock = DockStyle.Bottom;
			this.panelDolny.Location = new Point(0, 603);
			this.panelDolny.Name = "panelListaPraconicy";
			this.panelDolny.Size = new Size(1169, 36);
			this.panelDolny.TabIndex = 4;
			this.przelacznikStron.BackColor = Color.Transparent;
			this.przelacznikStron.Location = new Point(315, 0);
			this.przelacznikStron.Name = "przelacznikStron";
			this.przelacznikStron.Size = new Size(539, 36);
			this.przelacznikStron.TabIndex = 0;
			this.przelacznikStron.StronaPierwszaButtonClick += new EventHandler(this.przelacznikStron_StronaPierwszaButtonClick);
			this.przelacznikStron.StronaPoporzedniaButtonClick += new EventHandler(this.przelacznikStron_StronaPoporzedniaButtonClick);
			this.przelacznikStron.StronaNastepnaButtonClick += new EventHandler(this.przelacznikStron_StronaNastepnaButtonClick);
			this.przelacznikStron.StronaOstatniaButtonClick += new EventHandler(this.przelacznikStron_StronaOstatniaButtonClick);
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(1169, 639);
			this.Controls.Add(this.panelZdjecie);
			this.Controls.Add(this.panelDolny);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel2);
			this.DoubleBuffered = true;
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.Name = "OknoStrona";
			this.Text = "Podgląd obrazów";
			this.TopMost = true;
			this.WindowState = FormWindowState.Maximized;
			this.FormClosing += new FormClosingEventHandler(this.OknoStrona_FormClosing);
			this.FormClosed += new FormClosedEventHandler(this.OknoStrona_FormClosed);
			this.Load += new EventHandler(this.OknoStrona_Load);
			this.Shown += new EventHandler(this.OknoStrona_Shown);
			this.KeyDown += new KeyEventHandler(this.OknoStrona_KeyDown);
			this.panelZdjecie.ResumeLayout(false);
			((ISupportInitialize)this.obrazek).EndInit();
			((ISupportInitialize)this.trackBarPowiekszenia).EndInit();
			this.panel1.ResumeLayout(false);
			this.panelSlider.ResumeLayout(false);
			this.panelSlider.PerformLayout();
			this.panelDolny.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// The fields are stored before InitializeComponent, and the Load handler relies on them to
		/// show the first page.
		/// </summary>
		public OknoStrona(int strona, Produkt produkt, string katalog)
		{
			this.strona = strona;
			this.produkt = produkt;
			this.katalogProduktu = katalog;
			this.InitializeComponent();
		}

		/// <summary>
		/// Same test as CzyNaTejStronie: the entry belongs to the current page number.
		/// </summary>
		private bool CzyNaBiezacejStronie(ObrysowanyObrazek c)
		{
			return c.NumerStrony == this.Strona;
		}

		private bool CzyNaTejStronie(ObrysowanyObrazek c)
		{
			return c.NumerStrony == this.Strona;
		}
	}
}
