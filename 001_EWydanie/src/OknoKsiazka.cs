/*
 * Shows one publication issue inside the main MDI window. The constructor closes the other child
 * windows and reloads the product from the temp location with a key built from the activation
 * data. If that product has pages, a background thread builds the page thumbnails, whose images
 * are decrypted from the unpacked graphics folder. If it has none, or the product is null, the
 * window closes and the original product goes to the main window's download window. On Load, a
 * left panel lists issues and an optional right panel lists related products. Clicks in either
 * panel reopen another product through otworzProdukt.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EWydanieBaza;
using EWydanieBaza.Entities;
using System.Threading;
using Klasy;
using EWydanie.Aktywacja;
using EWydanieUstawienia;
using System.Security.Cryptography;

namespace EWydanie
{
    public partial class OknoKsiazka : Form
    {
        /// <summary>
        /// Created only by DodajPanelDodatkow, and only when at least one related product remains
        /// to show, so it can stay null.
        /// </summary>
        private PanelUkrywanyDodatki panelDodatki;
        /// <summary>
        /// Built in DodajPanelBoczny during Load, so it is null while the constructor runs.
        /// </summary>
        private PanelUkrywany panelBoczny;
        /// <summary>
        /// Hidden in the constructor and added to Controls only in Load.
        /// </summary>
        private Chmurka chmurka = new Chmurka();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel FtnGKXfUr5;
        private System.Windows.Forms.Panel iQgG34I8YX;
        private System.Windows.Forms.PictureBox rl8GBbVN5I;
        private System.Windows.Forms.PictureBox GfEGnj0L8f;
        private System.Windows.Forms.PictureBox F7XGSYUPN7;
        private System.Windows.Forms.PictureBox D96GiN8IYX;
        private System.Windows.Forms.PictureBox K9fGTEeSoE;
        private System.Windows.Forms.Label N6jGHb94rt;
        private System.Windows.Forms.Panel OZuG2hv1Nb;
        private System.Windows.Forms.CheckBox zTSGLof8v3;
        private System.Windows.Forms.Panel IQCG9cHOiH;
        private System.Windows.Forms.Panel buWGtBlkOB;
        private System.Windows.Forms.Panel sK0GIOdbfb;
        private System.Windows.Forms.PictureBox YVVGX0DWgq;
        private System.Windows.Forms.PictureBox McfGV8wtH6;
        private System.Windows.Forms.Panel f9uG68L03u;
        private System.Windows.Forms.Panel iwsGZYcpkm;
        private System.Windows.Forms.FlowLayoutPanel S8dGNdEqM8;
        private System.Windows.Forms.Panel SmHlFHhe1D;
        private System.Windows.Forms.Button wWHGjDf0tQ;
        private System.Windows.Forms.TextBox PEmGz6lckL;
        private System.Windows.Forms.Panel IpYGQIDZtj;
        private System.Windows.Forms.PictureBox SP4lCK5OOf;
        private System.Windows.Forms.PictureBox JWxlWSxBGB;
        private System.Windows.Forms.PictureBox Ymhlo3Adcy;
        private System.Windows.Forms.PictureBox G8SlAWwbR4;
        private System.Windows.Forms.Label Yv9lg9cfhH;
        private System.Windows.Forms.Label yuGl8b8H8F;

        int strona = 1;
        public int Strona
        {
            get
            {
                return strona;
            }
            private set
            {
                // Odd page numbers above 1 are stepped down to the even number before them, so 3
                // is stored as 2 and 7 as 6, while 1 stays 1.
                if (value % 2 != 0 && value > 1)
                {
                    value--;
                }

                strona = value;
            }
        }

        Color kolorTla;
        Thread watek;
        Miniatura pierwszaMiniatura;
        Miniatura acPGMtwuM3;
        Produkt produkt;
        public Produkt Produkt
        {
            get
            {
                return produkt;
            }
            set
            {
                produkt = value;
            }
        }
        OknoGlowne oknoGlowne;
        public OknoKsiazka(Produkt _produkt, OknoGlowne _oknoGlowne)
        {
            // Every other MDI child of the main window is closed and disposed first, so only one
            // issue window is ever open.
            var a = _oknoGlowne.MdiChildren;

            for (int i = 0; i < a.Length; i++)
            {
                if (a[i] == this)
                {
                    continue;
                }

                a[i].Close();
                a[i].Dispose();
            }

            InitializeComponent();

            this.Icon = global::EWydanie.Properties.Resources.AppIcon;

            this.Produkt = _produkt;

            oknoGlowne = _oknoGlowne;

            // Runs before Ustawienia.sciezkaLokalizacjaPublikacji is read on the next line, so the
            // location used for loading comes after setSciezkaLokalizacjaPublikacji for this
            // product.
            wyswietl(_produkt, oknoGlowne.MdiClient);

            string sciezkaLokalizacja = Ustawienia.sciezkaLokalizacjaPublikacji;

            // The product passed in is replaced by one read from the temp location with the
            // publication password; the thumbnails and panels use this one, while the fallback below
            // reopens the original argument.
            this.Produkt = Publikacja.PobierzDaneZTempa(
                 sciezkaLokalizacja, Ustawienia.PlikXmlProdukt
                , SzyfrowanieDeszyfrowanie.getPasswordPrzedrostek() + new AktywacjaAplikacji().PobierzInformacje(false).KluczStart, false);

            chmurka.Visible = false;

            // A null product or one with zero pages takes the fallback branch, and no thumbnail
            // thread is started.
            if (Produkt != null && Produkt.IloscStron > 0)
            {
                watek = new Thread(new ThreadStart(odswiezMiniatury));

                // A background thread does not keep the process alive once the foreground threads
                // end.
                watek.IsBackground = true;
                watek.Start();
            }
            else
            {
                // This fallback runs inside the constructor: it closes this form and any active
                // child, opens the download window for the original argument, and then disposes
                // this form.
                Close();

                if (oknoGlowne.ActiveMdiChild != null)
                {
                    oknoGlowne.ActiveMdiChild.Close();
                }

                oknoGlowne.OtworzOknoPobieraniaPublikacji(_produkt);

                this.Dispose();
            }
        }

        private void OknoKsiazka_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;

            MinimizeBox = false;

            // The hint control is added before the side panel, so the side panel, put at child
            // index 0 afterwards, comes before it in Controls.
            this.Controls.Add(chmurka);

            DodajPanelBoczny();

            oknoGlowne.PokazNotificationWindow(this, true);

            // Gives keyboard focus to the text box once the form is shown maximized.
            this.PEmGz6lckL.Focus();
        }

        private void PokazDodatki(object sender, EventArgs e)
        {
            DodajPanelDodatkow();
        }

        void DodajPanelBoczny()
        {
            panelBoczny = new PanelUkrywany(Produkt);

            // The panel opens to 310 pixels of content, while its collapsed width is only the
            // 20-pixel button strip set next.
            panelBoczny.SzerokoscPanelZawartosc = 310;

            panelBoczny.Width = panelBoczny.SzerokoscPanelPrzycisk = 20;

            panelBoczny.Dock = DockStyle.Left;

            this.Controls.Add(panelBoczny);

            // Moves the panel to index 0 in the parent's Controls, the front of the z-order.
            panelBoczny.Parent.Controls.SetChildIndex(panelBoczny, 0);

            panelBoczny.UzupelnijListeDlaZnanychDatWydan(Produkt);

            // Issue clicks go to PozycjaListyBoczneMenu_Click, which opens the chosen product
            // unless it is the one already shown.
            panelBoczny.OnClick += new EventHandler(PozycjaListyBoczneMenu_Click);
        }

        void DodajPanelDodatkow()
        {
            // Counts the related products that will be shown: those hidden in settings are
            // subtracted only when their Grupa is 2. With 3 related products, one hidden in group
            // 2 and one hidden in group 1, the count is 2 and the panel is built.
            int a = 0;

            if (Produkt.PowiazaneProdukty.Any())
            {
                a = Produkt.PowiazaneProdukty.Count;

                foreach (var plik in Produkt.PowiazaneProdukty)
                {
                    if (EWydanieUstawienia.Ustawienia.ListaProduktowNieWyswietlaj.Contains(plik.IdProdukt))
                    {
                        if (plik.Grupa == 2)
                        {
                            a--;
                        }
                    }
                }
            }

            if (a > 0)
            {
                panelDodatki = new PanelUkrywanyDodatki(Produkt);

                int szerokoscZawartosci = panelDodatki.SzerokoscPanelZawartosc = 230;

                PanelUkrywanyDodatki panelUkrywanyDodatki = panelDodatki;

                int szerokoscPrzycisku = panelUkrywanyDodatki.Width =
                panelDodatki.SzerokoscPanelPrzycisk = 20;

                panelDodatki.Dock = DockStyle.Right;

                // Integer arithmetic: with a 1400-pixel main window and two 50-pixel boxes, (1400
                // - 200) / 2 = 600, which exceeds 230 + 20 = 250, so the panel starts visible;
                // narrower windows get it hidden.
                if ((oknoGlowne.Width - (rl8GBbVN5I.Width + F7XGSYUPN7.Width) * 2) / 2 > szerokoscZawartosci + szerokoscPrzycisku)
                {
                    panelDodatki.Visible = true;
                }
                else
                {
                    panelDodatki.Visible = false;
                }

                this.Controls.Add(panelDodatki);

                panelDodatki.Parent.Controls.SetChildIndex(panelDodatki, 0);

                // Also brought to the front so it draws above the page area on the right edge.
                panelDodatki.BringToFront();

                panelDodatki.OnClick += new EventHandler(MiniaturaDodatek_Click);

                // Clicks on its items go to MiniaturaDodatek_Click, which rereads the product from
                // the database before opening it.
                panelDodatki.PokazDodatki();
            }
        }

        private void WypelnijStopki()
        {
        }

        void wyswietl(Produkt _produkt, MdiClient mdiClient)
        {
            // The window takes the main window's client area, and the package read next is the
            // one of the product shown here, not of the last cover put on a shelf.
            this.Size = mdiClient.ClientSize;

            Mechanizmy.setSciezkaLokalizacjaPublikacji(_produkt, Ustawienia.RozszerzenieSpakowanegoArchiwum);
        }

        int pobierzRok(Produkt _produkt)
        {
            return _produkt.Rok;
        }

        void odswiezWidok()
        {
            this.Refresh();
        }

        void RestorePicture(PictureBox obrazek)
        {
            // The page box loses its link panels and its image, so it shows no page; the image is
            // released.
            UsunKontrolkiWMiniatrze(obrazek);

            // The old image is kept so it can be disposed after the box no longer refers to it.
            Image poprzedni = obrazek.Image;

            obrazek.Image = null;

            if (poprzedni != null)
                poprzedni.Dispose();
        }

        /// <summary>
        /// Creates one thumbnail per page, numbered from 1 to IloscStron, in a single row. With a
        /// spacing of 10 and a thumbnail width of 100, pages 1, 2 and 3 sit at x = 10, 120 and 230.
        /// </summary>
        void WypelnijMiniatury(int pozycjaPaska, int delta, string info, Panel zawartoscMiniatury)
        {
            int i = 1;
            while (i <= Produkt.IloscStron)
            {
                Miniatura miniatura = new Miniatura();

                // The control name is the page number as text, for example "5".
                miniatura.Name = i.ToString();

                miniatura.Cursor = Cursors.Hand;

                miniatura.Location = new Point(EWydanieUstawienia.Ustawienia.SzerokoscOdstepuMiniatury + (i - 1) * (miniatura.Width + EWydanieUstawienia.Ustawienia.SzerokoscOdstepuMiniatury), 0);

                miniatura.Visible = true;

                miniatura.NrStrona = i;

                miniatura.PozycjaPaska = pozycjaPaska;
                miniatura.Delta = delta;

                miniatura.Id = info;
                miniatura.Etykieta = string.Empty;

                #region ZdjeciaBezpieczne

                // The encrypted page image path is the unpacked publication folder, the graphics
                // folder and a separator, then the page number and the encrypted extension.
                string zdjecie1 = Path.Combine(EWydanieUstawienia.Ustawienia.sciezkaWypakowanaPublikacja,
               EWydanieUstawienia.Ustawienia.KatalogGrafik + Path.DirectorySeparatorChar)
                                    + i + EWydanieUstawienia.Ustawienia.RozszerzenieZaszyfrowane;

                // The key is fetched again on every page and, with the prefix, matches the one the
                // constructor used to read the product data.
                string passwordPublikacji = new AktywacjaAplikacji().PobierzInformacje(false).KluczStart;
                
                miniatura.Zdjecie = SzyfrowanieDeszyfrowanie.DeszyfrujZdjecie(zdjecie1, SzyfrowanieDeszyfrowanie.getPasswordPrzedrostek() + passwordPublikacji);

                #endregion

                miniatura.OnMouseEnter += new EventHandler(miniatura_activate);
                miniatura.MouseLeave += new EventHandler(miniatura_diactivate);

                miniatura.OnClick += new EventHandler(Miniatura_Click);
                miniatura.OnDoubleClick += new EventHandler(Miniatura_DoubleClick);

                // Only page 1 gets a TabIndex and is kept in pierwszaMiniatura.
                if (i == 1)
                {
                    miniatura.TabIndex = i;
                    this.pierwszaMiniatura = miniatura;
                }
                // Passes the container first and the thumbnail second, so the thumbnail is added
                // to zawartoscMiniatury's Controls.
                DodajKontrolke(zawartoscMiniatury, miniatura);

                ++i;
            }
        }

        private void DodajKontrolke(Control control , Control zawartoscMiniatury )
        {
            // When called from a thread other than the one that created the control, the call is
            // repeated through the form's Invoke with the same arguments, and this call returns
            // without adding anything.
            if (control.InvokeRequired)
            {
                this.Invoke(new Action<Control, Control>(DodajKontrolke),
                    new object[] { control, zawartoscMiniatury });
                return;
            }

            control.Controls.Add(zawartoscMiniatury);
        }

        private void UkryjKontrolke(Control c)
        {
            // Same marshalling as DodajKontrolke: the hiding itself always happens on the form's
            // thread.
            if(c.InvokeRequired)
            {
                this.Invoke(new Action<Control>(UkryjKontrolke),
                    new object[] { c });
                    return;
            }

            c.Visible = false;
        }

        private void UkryjPanel(Panel c)
        {
        }

        protected void PozycjaListyBoczneMenu_Click(object sender, EventArgs e)
        {
            PozycjaListy st = sender as PozycjaListy;


            // Clicking the issue that is already shown does nothing.
            if (st.produkt.Id == Produkt.Id)
            {
                return;
            }

            otworzProdukt(st.produkt, st.aktywna);
        }

        protected void MiniaturaDodatek_Click(object sender, EventArgs e)
        {
            var ksiazka = sender as Ksiazka;

            Produkt produktSporwadzony = null;

            using (var sesja = NHibernateSessionManager.Instance.GetSession())
            {
                this.Cursor = Cursors.WaitCursor;

                // The product is reloaded by the id of the clicked item, so the window opens the
                // database copy, and nothing opens when no row matches.
                produktSporwadzony = sesja.Get<Produkt>(ksiazka.Produkt.Id);

                if (produktSporwadzony != null)
                {
                    otworzProdukt(produktSporwadzony, ksiazka.Aktywna);
                }

                // The wait cursor set above is reset here, inside the session block, after any
                // product has been opened.
                this.Cursor = Cursors.Default;
            }
        }


        protected void PanelUkrywanyLista_Click(object sender, EventArgs e)
        {
        }
    }
}
