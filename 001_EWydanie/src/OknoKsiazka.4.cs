/*
 * Handles the book window's user events: page navigation from buttons, arrow keys and a typed page
 * number, scrolling of a thumbnail strip, window resizing and closing. Every navigation path ends
 * in WykonajSkok with a KtoraStrona value, or in PrzejdzDoStrony with a page number. The
 * mouse-down and mouse-up handlers share the kolorTla field, so mouse-down must run first to save
 * the colour that mouse-up puts back. On closing, a running background thread is aborted, and
 * after the form has closed both page picture boxes are passed to RestorePicture.
 */
using MyInfoDialog;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using EWydanie.Enums;
using EWydanieBaza.Entities;
using Klasy;
using EWydanieUstawienia;

namespace EWydanie
{
    public partial class OknoKsiazka : Form
    {
        private void ObslugaMenuModyfikuj(object c, EventArgs e)
        {
             // One scroll step is one thumbnail's width plus the configured spacing between
             // thumbnails.
             int szerokosc = new Miniatura().Width + Ustawienia.SzerokoscOdstepuMiniatury;
             int x = S8dGNdEqM8.HorizontalScroll.Value;
             // Once the strip is already at its maximum there is nothing left to scroll.
             if (x >= S8dGNdEqM8.HorizontalScroll.Maximum)
                 return;
             // If the step would still leave the position negative, the step is shrunk by that
             // negative amount.
             if (x + szerokosc < 0)
                 szerokosc += x + szerokosc;
             // When the scroll bar is hidden, the content fits and its position is not changed.
             if (!S8dGNdEqM8.HorizontalScroll.Visible)
                 return;
             // The scroll value is advanced twice by the same step, so one call moves the strip by
             // two thumbnail widths plus spacing; near the end it stops at the maximum.
             S8dGNdEqM8.HorizontalScroll.Value = Math.Min(S8dGNdEqM8.HorizontalScroll.Value + szerokosc, S8dGNdEqM8.HorizontalScroll.Maximum);
             S8dGNdEqM8.HorizontalScroll.Value = Math.Min(S8dGNdEqM8.HorizontalScroll.Value + szerokosc, S8dGNdEqM8.HorizontalScroll.Maximum);
        }
        #region Zdarzenia

        #region KlawiszePrzyskiskiDostÄ™puKlikane

        private void ObslugaMenuSprawdz(object c,EventArgs e)
        {
            // This menu action moves to the next page, just like the next-page button.
            this.WykonajSkok(KtoraStrona.NASTEPNA);
        }

        private void ObslugaMenuWklej(object c, EventArgs e)
        {

        }

        private void ObslugaMenuZaznaczDoKonca(object c, EventArgs e)
        {

        }

        #region ZdarzeniaWSzybkimMenu

        private void ObslugaMenuZaznaczWszystkie(object c, EventArgs e)
        {

        }

        #endregion

        #region ZdarzeniaWLewymMenu

        private void ObslugaMenuWyjdz(object c, EventArgs e)
        {
           
        }

        #endregion

        #region MyszeKlikane

        private void CoZrobicPrzedZamknieciemKsiazki(object c, FormClosingEventArgs e)
        {
            try
            {
                // The thread is aborted only if it exists and is still running; a
                // ThreadAbortException thrown here is caught and ignored so closing carries on.
                if (watek != null && watek.IsAlive)
                {
                    watek.Abort();
                }
            }
            catch (ThreadAbortException)
            {
            }
        }

        private void ZmianaRozmiaruOkna(object c, EventArgs e)
        {
            // The flag records whether at least one page image was resized, so the layout is
            // recalculated only when something changed.
            bool zmieniono = false;
            if (rl8GBbVN5I.Image != null)
            {
                // Both picture boxes are sized against the same FtnGKXfUr5, but only when they
                // hold an image.
                Mechanizmy.UstawWymiaryZdjecia(rl8GBbVN5I, FtnGKXfUr5);
                zmieniono = true;
            }
            if (GfEGnj0L8f.Image != null)
            {
                Mechanizmy.UstawWymiaryZdjecia(GfEGnj0L8f, FtnGKXfUr5);
                zmieniono = true;
            }
            if (zmieniono)
            {
                // Form sizes are recalculated first, and then SmHlFHhe1D is centred within the new
                // width.
                zmianaRozmiarowFormy();
                PrzeliczSrodek();
            }
        }

        void ObslugaSzybkiegoMenuKlawisze(object c, KeyPressEventArgs e)
        {
            // Only digits, control keys such as Backspace, and the dot are accepted; any other key
            // is marked handled and never reaches the text.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            // A second dot is rejected: with "3.5" already in the box, typing '.' is blocked. The
            // sender must be a TextBox.
            if (e.KeyChar == '.' && (c as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        private void PrzeliczSrodek()
        {
            int szerokosc;
            // Centres SmHlFHhe1D in iwsGZYcpkm: a container 800 wide and a control 200 wide give x
            // = 400 - 100 = 300, with y kept at 0.
            szerokosc = iwsGZYcpkm.Width / 2 - SmHlFHhe1D.Width / 2;
            SmHlFHhe1D.Location = new Point(szerokosc, 0);
        }
        private void PrzejdzDoWpisanejStrony()
        {
            int liczba;
            // Text that is not a whole number is ignored silently, with no message.
            if (!int.TryParse(PEmGz6lckL.Text.Trim(), out liczba))
            {
                return;
            }
            // Valid pages run from 1 to Produkt.IloscStron; in a 10-page book, 0 or 11 shows an
            // error and no jump is made.
            if (liczba <= 0 || liczba > Produkt.IloscStron)
            {
                MyError.Pokaz("", "");
                return;
            }
            try
            {
                PrzejdzDoStrony(liczba);
            }
            catch (ArgumentException)
            {
                MyError.Pokaz("", "");
            }
            catch (Exception ex)
            {
                // Any other failure is shown together with its exception message.
                MyError.Pokaz("", ex.Message, "");
            }
            finally
            {
                // The cursor is reset even after a failure, so a wait cursor set during the jump
                // does not stay on screen.
                Cursor = Cursors.Default;
            }
        }
        private void TxtNumer(object c, EventArgs e)
        {

            // Both this handler and pressing Enter in the box lead to the same page check and
            // jump.
            PrzejdzDoWpisanejStrony();

        }

        private void PowodowanieKlikaniaPrzyciskiem(object c, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                PrzejdzDoWpisanejStrony();
            }
        }


        private void SprawdzZawartoscPola(object c, EventArgs e)
        {
            (c as TextBox).Text = "";
        }

        private void NastepnaStrona_Click(object c, EventArgs e)
        {
            WykonajSkok(KtoraStrona.NASTEPNA);
        }

        private void PierwszaStrona_Click(object c, EventArgs e)
        {
            WykonajSkok(KtoraStrona.PIERWSZA);

        }

        private void PoprzedniaStrona_Click(object c, EventArgs e)
        {
            WykonajSkok(KtoraStrona.POPRZEDNIA);
        }


        private void OstatniaStrona_Click(object c, EventArgs e)
        {
            WykonajSkok(KtoraStrona.OSTATNIA);
        }
        /// <summary>
        /// Zdarzenie wystÄ™pujÄ…ce przed wciÅ›niÄ™ciem myszy.
        /// </summary>
        private void NacisnietoMysz(object c, EventArgs e)
        {
            PictureBox przycisk = (PictureBox)c;
            // The current colour is saved in kolorTla before highlighting, so the mouse-up handler
            // can restore it.
            kolorTla = przycisk.BackColor;
            przycisk.BackColor = Color.WhiteSmoke;
        }

        private void MyszZwolnionaNadPrzyciskiem(object c, EventArgs e)
        {
            (c as PictureBox).BackColor = kolorTla;
        }

        private void KeyDownDlaPrzyciskow(object c, KeyEventArgs e)
        {
               // obsÅ‚ugiwane klawisze

            switch(e.KeyCode)
            {
                // Arrow keys, Home and End move between pages and are marked handled; Up returns
                // without being marked handled.
                case Keys.Left: // "lewo"
                    WykonajSkok(KtoraStrona.POPRZEDNIA);
                    e.Handled = true;
                    return;

                case Keys.Right: // "prawo"
                    WykonajSkok(KtoraStrona.NASTEPNA);
                    e.Handled = true;
                    return;

                case Keys.End:
                    WykonajSkok(KtoraStrona.OSTATNIA);
                    e.Handled = true;
                    return;
                case Keys.Home:
                    WykonajSkok(KtoraStrona.PIERWSZA);
                    e.Handled = true;
                    return;
                case Keys.Up:
                    return;
                case Keys.A:
                    // press CTRL+A
                    if ((Control.ModifierKeys & Keys.Control) == Keys.Control && panelBoczny != null)
                    {
                        panelBoczny.PokazUkryj();
                        e.Handled = true;
                    }
                    return;
                case Keys.D:
                    // press CTRL+D
                    if ((Control.ModifierKeys & Keys.Control) == Keys.Control && panelDodatki != null)
                    {
                        panelDodatki.PokazUkryj();
                        e.Handled = true;
                    }
                    return;
                case Keys.M:
                    // press CTRL+M
                    if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        // Ctrl+M flips the Checked state of zTSGLof8v3.
                        zTSGLof8v3.Checked = !zTSGLof8v3.Checked;
                        e.Handled = true;
                    }
                    return;
            }

        }

        private void CoZrobicPrzyZamknieciuKsiazki(object c, FormClosedEventArgs e)
        {
            // Runs after the form has closed, passing both page picture boxes to RestorePicture.
            RestorePicture(rl8GBbVN5I);
            this.RestorePicture(GfEGnj0L8f);
        }
        #endregion

        #region FunkcjeWykorzystywaneWZdarzeniach

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose, before the base Form
            // cleans up its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #endregion
        #endregion
    }
}
