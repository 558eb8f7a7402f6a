/*
 * Shows a year's products as thumbnails on three shelves inside a scrolling panel, as an MDI child
 * of an OknoGlowne window. On load it may first run a modal cover initialization for the year. It
 * then closes every other child window, fills the shelves from the shared product list, and adds a
 * bottom shelf and the hover tooltip. Each shelf passes its thumbnails' enter, leave and click
 * events to this form: enter and leave show and hide one shared tooltip, and a click replaces this
 * window with the product's OknoRegal window. The year switcher's next and previous events replace
 * this window with a fresh one built for the stored year.
 */
using EWydanie.Kontrolki;
using EWydanie.Okna;
using EWydanie.Properties;
using EWydanieBaza.Entities;
using EWydanieTypyWyliczeniowe;
using Klasy;
using MyInfoDialog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace EWydanie
{
    public partial class OknoRegalProdukty : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OknoRegalProdukty()
        {
            // The year defaults to the current one; the int constructor overwrites it after this
            // one runs.
            int year = DateTime.Now.Year;
            this.rok = year;
            // The tooltip exists from construction but stays hidden and only joins the form's
            // controls at load.
            this.chmurka = new Chmurka();
            InitializeComponent();
            this.Icon = Resources.AppIcon;
            chmurka.Visible = false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OknoRegalProdukty(int rok)
            : this()
        {
            // Also pushed into the switcher, whose design-time Rok is 2013.
            this.rok = rok;
            this.przelacznikRocznik1.Rok = rok;
        }
        private int rok;
        private bool checkStatusNaGrupie;
        /// <summary>
        /// Running position number within one shelf: wypelnijRegal resets it to 0 before each shelf
        /// and every insert increments it first, so a shelf's first thumbnail gets 1.
        /// </summary>
        private int IdPozycjiProduktu;
        /// <summary>
        /// One tooltip instance shared by all thumbnails on all shelves.
        /// </summary>
        private Chmurka chmurka;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Polka inicjujPolke(int idPolki, int idProductGrupa, Dictionary<string, int> miniaturyWszyskiePolek)
        {
            Polka polka = new Polka(miniaturyWszyskiePolek);
            // This name is the key usunPolke removes by; for example, shelf 3 becomes "polka3".
            polka.Name = "polka" + idPolki.ToString();
            polka.TabIndex = idPolki;
            polka.PoprzedniForm = this;
            // The shelf takes the window's year, not the hidden switcher's.
            polka.Rok = this.rok;
            polka.Dock = DockStyle.Bottom;
            this.panel.Controls.Add(polka);
            this.panel.Refresh();
            this.panelProdukty.Refresh();
            this.Refresh();
            // The handlers cast the sender to MiniaturaProduktu, so the shelf must raise these
            // events with the thumbnail as sender.
            polka.OnMouseEnter += new EventHandler(this.miniatura_MouseEnter);
            polka.OnMouseLeave += new EventHandler(this.miniatura_MouseLeave);
            polka.OnClick += new EventHandler(this.miniatura_Click);
            Mechanizmy.SetDoubleBuffered(polka);
            return polka;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void miniatura_MouseMove(object sender, MouseEventArgs e)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void aktywujAktualizacjeOkladekNaTlo()
        {
            // The cast needs MdiParent to be an OknoGlowne; if its list already holds this year,
            // no dialog is shown.
            if (((OknoGlowne)this.MdiParent).ListaAktualizacjiOkladekMax.Contains(this.rok))
                return;
            using (Okna.OknoInicjalizacjaPublikacji publikacja = new Okna.OknoInicjalizacjaPublikacji((OknoGlowne)this.MdiParent))
            {
                publikacja.TrybAktualizacji = TrybAktualizacjiOkladek.InicjalizacjaRoczniki;
                publikacja.Rok = this.rok;
                // ShowDialog blocks, so the rest of Load waits until the initialization dialog
                // closes.
                publikacja.ShowDialog();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void miniatura_MouseEnter(object sender, EventArgs e)
        {
            MiniaturaProduktu miniaturaProduktu = sender as MiniaturaProduktu;
            Point point;
            try
            {
                // If PointToClient throws, the empty point ends the handler without a tooltip; a
                // cursor exactly at client (0,0) is skipped the same way.
                point = PointToClient(Cursor.Position);
            }
            catch
            {
                point = Point.Empty;
            }
            if (point == Point.Empty)
                return;
            // The thumbnail's Nazwa carries the tooltip's title and body.
            Klasy.Klasy.ChmurkaTresc tresc = (Klasy.Klasy.ChmurkaTresc)miniaturaProduktu.Nazwa;
            this.chmurka.pokazChmurke((Control)this, point, (string)tresc.tytul, (string)tresc.tresc);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void miniatura_MouseLeave(object sender, EventArgs e)
        {
            MiniaturaProduktu miniaturaProduktu = sender as MiniaturaProduktu;
            Point point = Control.MousePosition;
            // MousePosition is in screen coordinates; ukryjChmurke takes the point in this
            // window's client coordinates, as pokazChmurke does on enter.
            this.chmurka.ukryjChmurke(miniaturaProduktu, this.PointToClient(point));
            this.Refresh();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void usunPolke(int idPolki)
        {
            try
            {
                // Errors go to the user through an info dialog instead of propagating.
                this.panel.Controls.RemoveByKey("polka" + idPolki.ToString());
            }
            catch (Exception ex)
            {
                MyInformacja.Pokaz("Błąd:", ex.Message);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void miniatura_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            MiniaturaProduktu miniaturaProduktu = sender as MiniaturaProduktu;
            // The product window takes its year from the thumbnail, not from this.rok.
            OknoRegal oknoRegal = new OknoRegal(miniaturaProduktu.IdProdukt, miniaturaProduktu.Rok, miniaturaProduktu.IdTyp);
            oknoRegal.WindowState = FormWindowState.Minimized;
            oknoRegal.MdiParent = this.MdiParent;
            oknoRegal.Width = this.MdiParent.Width;
            // This window closes before the new one appears, which is shown minimized, then made
            // topmost and maximized.
            this.Close();
            oknoRegal.Show();
            oknoRegal.TopMost = true;
            oknoRegal.WindowState = FormWindowState.Maximized;
            this.Cursor = Cursors.Default;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int WypelnijPolkeProduktami(int grupa, int id, int pozycjaMiniatury, int index, int aktywny, Polka polka)
        {
            // Keeps the product list's order; with no match the incoming index is returned
            // unchanged.
            foreach (Produkt item in Mechanizmy.listaProduktow.Where(p => p.Grupa == grupa && p.IdTyp == id))
            {
                // Each insert returns the next index, so a second call on the same shelf continues
                // after the first call's last thumbnail.
                index = this.wstawMiniatureProduktuDoPolki(item, polka, id, index);
            }
            return index;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int wstawMiniatureProduktuDoPolki(Produkt p, Polka polka, int idTyp, int index)
        {
            IdPozycjiProduktu++;
            polka.PoprzedniForm = (Form)this;
            bool aktywny = true;
            // Tooltip content is built per product and handed to the shelf with it.
            Klasy.Klasy.ChmurkaTresc trescChmurki = Mechanizmy.pobierzTrescChmurki(p);
            // Every thumbnail is inserted as active, with this window's year.
            return polka.wstawMiniatureProduktu(IdPozycjiProduktu, p, rok, aktywny, index, trescChmurki, checkStatusNaGrupie);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OknoRegalProdukty_Load(object sender, EventArgs e)
        {
            // Runs first, before the menu is set and before other child windows are closed.
            aktywujAktualizacjeOkladekNaTlo();
            ((OknoGlowne)this.MdiParent).UstawMenu(this.Name);
            // Every other MDI child of the main window is closed and disposed, so after load this
            // is the only open child window.
            foreach (Form item in this.MdiParent.MdiChildren)
            {
                if (item == this)
                    continue;
                item.Close();
                item.Dispose();
            }
            ControlBox = false;
            MaximizeBox = false;
            MinimizeBox = false;
            // The shelves are filled before PolkaSpod is added, so it is the last control added to
            // the panel.
            wypelnijRegal();
            this.Visible = true;
            PolkaSpod polkaSpod = new PolkaSpod();
            polkaSpod.Dock = DockStyle.Bottom;
            panel.Controls.Add(polkaSpod);
            // The tooltip is added only after the shelves exist.
            this.Controls.Add(chmurka);
            Mechanizmy.SetDoubleBuffered(this);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void wypelnijRegal()
        {
            Dictionary<string, int> dictionary = new Dictionary<string, int>();
            Dictionary<int, Polka> dictionary2 = new Dictionary<int, Polka>();
            dictionary.Clear();
            // One dictionary object is cleared and refilled with each shelf's keys and values
            // before that shelf is created.
            dictionary.Add("klucz1", 400);
            dictionary.Add("klucz2", 815);
            dictionary2.Add(1, inicjujPolke(1, 0, dictionary));
            dictionary.Clear();
            dictionary.Add("klucz3", 400);
            dictionary2.Add(2, inicjujPolke(2, 1, dictionary));
            dictionary.Clear();
            dictionary.Add("klucz4", 400);
            dictionary.Add("klucz5", 815);
            dictionary2.Add(3, inicjujPolke(3, 2, dictionary));
            // Each shelf starts at index 67 with its position counter at 0: shelf 1 takes groups 1
            // then 3 of type 1, shelf 2 group 2 of type 2, shelf 3 group 2 of type 3 then group 5
            // of type 1.
            int num3 = 67;
            IdPozycjiProduktu = 0;
            num3 = WypelnijPolkeProduktami(1, 1, 1, num3, 1, dictionary2[1]);
            num3 = WypelnijPolkeProduktami(3, 1, 1, num3, 2, dictionary2[1]);
            // Reset so shelf 2 neither continues shelf 1's index nor its position numbers.
            num3 = 67;
            IdPozycjiProduktu = 0;
            num3 = WypelnijPolkeProduktami(2, 2, 2, num3, 1, dictionary2[2]);
            num3 = 67;
            IdPozycjiProduktu = 0;
            num3 = WypelnijPolkeProduktami(2, 3, 3, num3, 1, dictionary2[3]);
            num3 = WypelnijPolkeProduktami(5, 1, 3, num3, 2, dictionary2[3]);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void następnyRokToolStripMenuItem_Click(object sender, EventArgs e)
        {
            noweOkno();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void poprzedniRokToolStripMenuItem_Click(object sender, EventArgs e)
        {
            noweOkno();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void noweOkno()
        {
            // The replacement is built for the same year as this window.
            OknoRegalProdukty oknoRegalProdukty = new OknoRegalProdukty(rok);
            oknoRegalProdukty.WindowState = FormWindowState.Minimized;
            oknoRegalProdukty.Visible = false;
            oknoRegalProdukty.MdiParent = this.MdiParent;
            // Closed before the replacement is shown, following the same minimize, show, topmost
            // and maximize order as a thumbnail click.
            this.Close();
            oknoRegalProdukty.Show();
            oknoRegalProdukty.TopMost = true;
            oknoRegalProdukty.WindowState = FormWindowState.Maximized;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void panelProdukty_SizeChanged(object sender, EventArgs e)
        {
            // Pumps pending window messages so painting keeps up during a resize.
            Application.DoEvents();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void onscroll(object sender, ScrollEventArgs e)
        {
            // Pumps pending messages so the shelves repaint while scrolling.
            Application.DoEvents();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OknoRegalProdukty_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.panelProdukty = new PanelEx();
            this.panel = new System.Windows.Forms.Panel();
            this.przelacznikRocznik1 = new EWydanie.Kontrolki.PrzelacznikRocznik();
            this.panelProdukty.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelProdukty
            // 
            this.panelProdukty.AutoScroll = true;
            this.panelProdukty.AutoSize = true;
            this.panelProdukty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelProdukty.Controls.Add(this.panel);
            this.panelProdukty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelProdukty.Location = new System.Drawing.Point(0, 51);
            this.panelProdukty.Name = "panelProdukty";
            this.panelProdukty.Size = new System.Drawing.Size(1135, 775);
            this.panelProdukty.TabIndex = 0;
            this.panelProdukty.Scroll += new System.Windows.Forms.ScrollEventHandler(this.onscroll);
            this.panelProdukty.SizeChanged += new System.EventHandler(this.panelProdukty_SizeChanged);
            // 
            // panel
            // 
            this.panel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel.AutoSize = true;
            this.panel.BackColor = System.Drawing.SystemColors.Control;
            this.panel.Location = new System.Drawing.Point(64, 10);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(1000, 67);
            this.panel.TabIndex = 0;
            // 
            // przelacznikRocznik1
            // 
            this.przelacznikRocznik1.Dock = System.Windows.Forms.DockStyle.Top;
            this.przelacznikRocznik1.Enabled = false;
            this.przelacznikRocznik1.ForeColor = System.Drawing.SystemColors.Control;
            this.przelacznikRocznik1.Location = new System.Drawing.Point(0, 0);
            this.przelacznikRocznik1.Name = "przelacznikRocznik1";
            this.przelacznikRocznik1.Rok = 2013;
            this.przelacznikRocznik1.Size = new System.Drawing.Size(1135, 51);
            this.przelacznikRocznik1.TabIndex = 1;
            this.przelacznikRocznik1.Visible = false;
            this.przelacznikRocznik1.OnClickPrzelacznikRokNext += new System.EventHandler(this.następnyRokToolStripMenuItem_Click);
            this.przelacznikRocznik1.OnClickPrzelacznikRokPrev += new System.EventHandler(this.poprzedniRokToolStripMenuItem_Click);
            // 
            // OknoRegalProdukty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.ClientSize = new System.Drawing.Size(1135, 826);
            this.ControlBox = false;
            this.Controls.Add(this.panelProdukty);
            this.Controls.Add(this.przelacznikRocznik1);
            this.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 9.25f);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OknoRegalProdukty";
            this.ShowInTaskbar = false;
            this.Text = "Wydanie cyfrowe - Regaly";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OknoRegalProdukty_FormClosing);
            this.Load += new System.EventHandler(this.OknoRegalProdukty_Load);
            this.panelProdukty.ResumeLayout(false);
            this.panelProdukty.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// Auto-sized inner panel holding the shelves; it sits inside the scrolling panelProdukty.
        /// </summary>
        private System.Windows.Forms.Panel panel;
        /// <summary>
        /// Hidden and disabled at design time; its Rok is set only by the int constructor.
        /// </summary>
        private EWydanie.Kontrolki.PrzelacznikRocznik przelacznikRocznik1;
        private System.ComponentModel.IContainer components;
        private PanelEx panelProdukty;
    }
}
