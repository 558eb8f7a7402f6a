/*
 * Handles page navigation in a publication reader window: it opens other publications, lays out
 * the page spread and tracks the selected thumbnail and the tooltips for supplements. A thumbnail
 * click sets Strona, marks that thumbnail and reloads the page. The reload calls
 * wczytajOpisStrony, which loads the page images, and then zmianaRozmiarowFormy, which sizes,
 * positions and dims the controls around those images. The current page (Strona/strona), Produkt
 * and the selected thumbnail in acPGMtwuM3 are the state these methods share.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.IO;
using Klasy;
using System.Resources;
using EWydanieBaza;
using EWydanieUstawienia;
using EWydanie.Properties;
using System.Drawing;

namespace EWydanie
{
    public partial class OknoKsiazka : Form
    {
        #region Private methods
        /// <summary>
        /// Handles the two ways of opening another publication. Without closing, it opens the
        /// download window only when the issue date is no later than its group's download cutoff;
        /// otherwise the user gets a message. With closing, this window is replaced by a new
        /// OknoKsiazka.
        /// </summary>
        private void otworzProdukt(EWydanieBaza.Entities.Produkt produkt, bool zamknijBiezacy)
        {
            if (!zamknijBiezacy)
            {
                if (produkt.DataWydania <= Klasy.Mechanizmy.dataPokazPobierz(produkt.Grupa))
                    oknoGlowne.OtworzOknoPobieraniaPublikacji(produkt);
                else
                    MessageBox.Show("Wybrana publikacja jest niedostępna.", "Publikacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The current Produkt is passed to ZamknijPublikacje before the new window is built,
            // so the old publication is released first.
            oknoGlowne.ZamknijPublikacje(false, Produkt);
            OknoKsiazka okno = new OknoKsiazka(produkt, oknoGlowne);
            // If the new window was disposed during construction, the method stops here, after
            // ZamknijPublikacje has already run.
            if (okno.IsDisposed)
                return;
            // The window stays minimized while it is attached to the main window, sized, shown and
            // moved to page 1. It is maximized only as the last step. The new window's constructor
            // has already closed this one, which then has no MDI parent.
            okno.WindowState = FormWindowState.Minimized;
            okno.MdiParent = oknoGlowne;
            okno.Width = oknoGlowne.Width;
            Close();
            okno.Show();
            okno.PrzejdzDoStrony(1);
            okno.TopMost = true;
            okno.WindowState = FormWindowState.Maximized;
        }

        private void zmianaRozmiarowFormy()
        {
            // The visibility rules depend only on whether the page is the first, the last or in
            // between. When IloscStron is 1, both the first-page and last-page conditions apply.
            K9fGTEeSoE.Visible = Strona != 1 && Strona != Produkt.IloscStron;
            F7XGSYUPN7.Visible = Strona != 1;
            D96GiN8IYX.Visible = Strona != Produkt.IloscStron;
            Ymhlo3Adcy.Visible = (Strona != 1);
            G8SlAWwbR4.Enabled = (Strona != Produkt.IloscStron);
            SP4lCK5OOf.Enabled = (Strona != 1);
            JWxlWSxBGB.Visible = (Strona != Produkt.IloscStron);
            if (Strona == 1)
            {
                // On page 1 only GfEGnj0L8f shows a page. The strip width is that image plus
                // D96GiN8IYX minus K9fGTEeSoE.
                Klasy.Mechanizmy.UstawWymiaryZdjecia(GfEGnj0L8f, FtnGKXfUr5);
                iQgG34I8YX.Width = GfEGnj0L8f.Width + D96GiN8IYX.Width - K9fGTEeSoE.Width;
                GfEGnj0L8f.Location = new Point(0, D96GiN8IYX.Location.Y);
                D96GiN8IYX.Location = new Point(GfEGnj0L8f.Width, D96GiN8IYX.Location.Y);
                SkalujKontrolkiWMiniauturze(GfEGnj0L8f);
                // On page 1 the two left-arrow images are drawn at 0.5 opacity, matching
                // SP4lCK5OOf being disabled above.
                SP4lCK5OOf.Image = Klasy.Mechanizmy.ZmienPrzezroczystosc((Bitmap)EWydanie.Properties.Resources.strzalka_w_lewo_v2_end, 0.5f);
                Ymhlo3Adcy.Image = Klasy.Mechanizmy.ZmienPrzezroczystosc((Bitmap)EWydanie.Properties.Resources.strzalka_w_lewo_v2, 0.5f);
                JWxlWSxBGB.Image = EWydanie.Properties.Resources.strzalka_w_prawo_v2_end;
                G8SlAWwbR4.Image = EWydanie.Properties.Resources.strzalka_w_prawo_v2;
            }
            else if (Strona == Produkt.IloscStron)
            {
                // On the last page only rl8GBbVN5I shows a page. It is placed right after
                // F7XGSYUPN7, and D96GiN8IYX is shifted left by the combined widths of rl8GBbVN5I,
                // F7XGSYUPN7 and K9fGTEeSoE.
                Klasy.Mechanizmy.UstawWymiaryZdjecia(rl8GBbVN5I, FtnGKXfUr5);
                iQgG34I8YX.Width = rl8GBbVN5I.Width + D96GiN8IYX.Width - K9fGTEeSoE.Width;
                rl8GBbVN5I.Location = new Point(F7XGSYUPN7.Width, F7XGSYUPN7.Location.Y);
                D96GiN8IYX.Location = new Point(D96GiN8IYX.Location.X - rl8GBbVN5I.Width - F7XGSYUPN7.Width - K9fGTEeSoE.Width, D96GiN8IYX.Location.Y);
                SkalujKontrolkiWMiniauturze(rl8GBbVN5I);
                SP4lCK5OOf.Image = EWydanie.Properties.Resources.strzalka_w_lewo_v2_end;
                Ymhlo3Adcy.Image = EWydanie.Properties.Resources.strzalka_w_lewo_v2;
                // On the last page the right arrows are dimmed to 0.5 opacity, matching G8SlAWwbR4
                // being disabled.
                JWxlWSxBGB.Image = Klasy.Mechanizmy.ZmienPrzezroczystosc((Bitmap)EWydanie.Properties.Resources.strzalka_w_prawo_v2_end, 0.5f);
                G8SlAWwbR4.Image = Klasy.Mechanizmy.ZmienPrzezroczystosc((Bitmap)EWydanie.Properties.Resources.strzalka_w_prawo_v2, 0.5f);
            }
            else
            {
                Klasy.Mechanizmy.UstawWymiaryZdjecia(GfEGnj0L8f, FtnGKXfUr5);
                Klasy.Mechanizmy.UstawWymiaryZdjecia(rl8GBbVN5I, FtnGKXfUr5);
                // For a middle page the controls are laid out left to right as F7XGSYUPN7,
                // rl8GBbVN5I, K9fGTEeSoE, GfEGnj0L8f and D96GiN8IYX. The strip width is the sum of
                // the widths of every control in it except K9fGTEeSoE.
                D96GiN8IYX.Location = new Point(GfEGnj0L8f.Width + rl8GBbVN5I.Width + F7XGSYUPN7.Width, D96GiN8IYX.Location.Y);
                F7XGSYUPN7.Location = new Point(0, D96GiN8IYX.Location.Y);
                iQgG34I8YX.Width = F7XGSYUPN7.Width + GfEGnj0L8f.Width + rl8GBbVN5I.Width + D96GiN8IYX.Width;
                rl8GBbVN5I.Location = new Point(F7XGSYUPN7.Width, K9fGTEeSoE.Location.Y);
                K9fGTEeSoE.Location = new Point(GfEGnj0L8f.Width + F7XGSYUPN7.Width, K9fGTEeSoE.Location.Y);
                GfEGnj0L8f.Location = new Point(GfEGnj0L8f.Width + F7XGSYUPN7.Width + K9fGTEeSoE.Width, K9fGTEeSoE.Location.Y);
                SkalujKontrolkiWMiniauturze(rl8GBbVN5I);
                SkalujKontrolkiWMiniauturze(GfEGnj0L8f);
                SP4lCK5OOf.Image = EWydanie.Properties.Resources.strzalka_w_lewo_v2_end;
                Ymhlo3Adcy.Image = EWydanie.Properties.Resources.strzalka_w_lewo_v2;
                JWxlWSxBGB.Image = EWydanie.Properties.Resources.strzalka_w_prawo_v2_end;
                G8SlAWwbR4.Image = EWydanie.Properties.Resources.strzalka_w_prawo_v2;
            }
            // For example, page 3 of 12 shows "3 / 12".
            Yv9lg9cfhH.Text = string.Format("{0} / {1}", Strona, Produkt.IloscStron);
            iQgG34I8YX.Height = FtnGKXfUr5.Height;
            // The side controls take the height of the taller page image, so they span the whole
            // spread.
            int tmpHeight = 0;
            if (GfEGnj0L8f.Height > rl8GBbVN5I.Height)
                tmpHeight = GfEGnj0L8f.Height;
            else
                tmpHeight = rl8GBbVN5I.Height;
            K9fGTEeSoE.Height = tmpHeight;
            F7XGSYUPN7.Height = tmpHeight;
            D96GiN8IYX.Height = tmpHeight;
            // Centers the strip horizontally in FtnGKXfUr5. For example, a width of 1000 and a
            // strip of 600 give x = 500 - 300 = 200.
            iQgG34I8YX.Location = new Point((FtnGKXfUr5.Width / 2) - (iQgG34I8YX.Size.Width / 2), 0);
            iQgG34I8YX.Anchor = AnchorStyles.Top;
            // The view is refreshed only after every size and position above is final.
            odswiezWidok();
        }

        protected void Miniatura_DoubleClick(object sender, EventArgs e)
        {
        }

        protected void Miniatura_Click(object sender, EventArgs e)
        {
            // This handler relies on being attached to Miniatura controls, because NrStrona is
            // read from the cast result without a null check.
            Miniatura miniatura = sender as Miniatura;
            Strona = miniatura.NrStrona;
            zaznaczMiniature(miniatura, Strona);
            // The page description and layout are reloaded only while strona is not negative.
            if (strona >= 0)
            {
                this.wczytajOpisStrony();
                this.zmianaRozmiarowFormy();
            }
            // Scrolls to the selected thumbnail again, after the page reload.
            this.S8dGNdEqM8.ScrollControlIntoView((Control)acPGMtwuM3);
        }

        private void zaznaczMiniature(Miniatura mtnNowa, int nrStrony)
        {
            // The previously selected thumbnail is unmarked before the new one is stored. A null
            // mtnNowa just clears the selection.
            if (acPGMtwuM3 != null)
                acPGMtwuM3.ZaznaczStrone(false);
            if (mtnNowa != null)
                mtnNowa.AktywnaStrona = nrStrony;
            acPGMtwuM3 = mtnNowa;
            this.S8dGNdEqM8.ScrollControlIntoView(acPGMtwuM3);
        }

        private void miniatura_activate(object sender, EventArgs e)
        {
            Miniatura miniatura = sender as Miniatura;
            // Hover marks a thumbnail on enter and clears it on leave, except the one whose
            // AktywnaStrona equals strona.
            if (miniatura.AktywnaStrona != strona)
                miniatura.ZaznaczStrone(true);
        }

        private void miniatura_diactivate(object sender, EventArgs e)
        {
            Miniatura miniatura = sender as Miniatura;
            if (miniatura.AktywnaStrona != strona)
                miniatura.ZaznaczStrone(false);
        }

        protected void MiniaturaDodatek_MouseEnter(object sender, EventArgs e)
        {
            Ksiazka dodatek = sender as Ksiazka;
            Point location = new Point(1, 1);
            try
            {
                // Converts the screen cursor position to this form's client coordinates. If the
                // conversion throws, location becomes Point.Empty and no tooltip is shown.
                location = base.PointToClient(Cursor.Position);
            }
            catch
            {
                location = Point.Empty;
            }
            // A cursor lying exactly at client point (0,0) also equals Point.Empty, so it shows no
            // tooltip either.
            if (location != Point.Empty)
                this.chmurka.pokazChmurke(this, location, dodatek.Produkt.PelnaNazwa, string.Empty);
        }

        protected void MiniaturaDodatek_MouseLeave(object sender, EventArgs e)
        {
            Ksiazka dodatek = sender as Ksiazka;
            Point location = new Point();
            try
            {
                location = base.PointToClient(Cursor.Position);
            }
            catch
            {
                location = Point.Empty;
            }
            // The tooltip is hidden even when location fell back to Point.Empty.
            this.chmurka.ukryjChmurke(dodatek, location);
        }

        private void wczytajOpisStrony()
        {
            this.yuGl8b8H8F.Text = Produkt.PelnaNazwa;
            // The text is kept only if it names one of the two displayed pages. For example, with
            // Strona 4 the text "4" or "5" stays and anything else is cleared.
            if (this.PEmGz6lckL.Text != Strona.ToString() && this.PEmGz6lckL.Text != (Strona + 1).ToString())
                this.PEmGz6lckL.Text = string.Empty;
            // Both picture controls are restored before their visibility is set and new images are
            // loaded.
            this.RestorePicture(rl8GBbVN5I);
            this.RestorePicture(GfEGnj0L8f);
            this.rl8GBbVN5I.Visible = strona != 1;
            this.GfEGnj0L8f.Visible = Strona != Produkt.IloscStron;
            // The folder is the extracted publication path plus KatalogGrafik and a trailing
            // separator. A page file is that folder plus the page number plus
            // RozszerzenieZaszyfrowane.
            string str = Path.Combine(Ustawienia.sciezkaWypakowanaPublikacja, Ustawienia.KatalogGrafik + Path.DirectorySeparatorChar.ToString());
            if (strona == 1)
            {
                // Page 1 is checked first, so a one-page publication loads its only page into
                // GfEGnj0L8f.
                this.WczytajObrazek(str + strona.ToString() + Ustawienia.RozszerzenieZaszyfrowane, strona, GfEGnj0L8f);
                return;
            }
            if (Strona == Produkt.IloscStron)
            {
                this.WczytajObrazek(str + strona.ToString() + Ustawienia.RozszerzenieZaszyfrowane, strona, rl8GBbVN5I);
                return;
            }
            // For a middle page, GfEGnj0L8f gets the following page and rl8GBbVN5I gets
            // strona.
            int nastepnaStrona = Strona + 1;
            this.WczytajObrazek(str + nastepnaStrona.ToString() + Ustawienia.RozszerzenieZaszyfrowane, nastepnaStrona, GfEGnj0L8f);
            this.WczytajObrazek(str + strona.ToString() + Ustawienia.RozszerzenieZaszyfrowane, strona, rl8GBbVN5I);
        }

        #endregion
    }
}
