/*
 * Drives the book window's page pictures, their clickable outlines and page navigation.
 * WczytajObrazek decrypts a page image into a PictureBox and stores the page number in its Tag.
 * StworzObrysyIStronyWywietlania then rebuilds that picture's ShapePanel outlines from
 * Produkt.ObrysowaneObrazki, and SkalujKontrolkiWMiniauturze fits those outlines to the displayed
 * size. Clicking an outline or a picture opens a page in a separate OknoStrona window, while the
 * arrow buttons go through WykonajSkok and PrzejdzDoStrony to change the selected page. The
 * controls' Tag values are the shared state here, and they are read back as int page numbers.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EWydanie.Aktywacja;
using EWydanie.AktywacjaWebService;
using MyInfoDialog;
using ObrysowywanieKontrolkiProject.Controls;
using ObrysowywanieKontrolkiProject.Entities;
using ObrysowywanieKontrolkiProject.Enums;
using EWydanieBaza.Entities;
using EWydanieUstawienia;
using Klasy;
using TekstyProject;
using System.Runtime.CompilerServices;
using EWydanie.Enums;
using EWydanieTypyWyliczeniowe;

namespace EWydanie
{
    public partial class OknoKsiazka : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SkalujKontrolkiWMiniauturze(PictureBox obrazek)
        {
            // Without a picture and its image there is no width ratio to scale by, so the outlines
            // are left as they are.
            if (obrazek == null)
                return;

            if (obrazek.Image == null)
                return;

            // Ratio of the displayed width to the image's pixel width. For example, a 200 px wide
            // box showing an 800 px image gives 0.25. The float cast keeps this from being integer
            // division, which would give 0 whenever the box is narrower than the image.
            float stosunekSzerokosci = obrazek.Width / (float)obrazek.Image.Width;

            // The foreach casts each child to ShapePanel, so the picture must hold nothing but
            // outline panels.
            foreach (ShapePanel kontrolka in obrazek.Controls)
            {
                kontrolka.SetObrysRysujObrys(false);

                kontrolka.ZwrocRozmiary();

                // The width ratio is used for both axes, so outlines keep their proportions even
                // if the picture box is stretched to another aspect ratio.
                SizeF wartoscSkalowania = new SizeF(stosunekSzerokosci, stosunekSzerokosci);

                kontrolka.Scale(wartoscSkalowania);

                kontrolka.OstatniaSkalaPowiekszenia = wartoscSkalowania;

                // Outlines are shown only after they have been scaled, so they never appear at the
                // image's raw size.
                kontrolka.Visible = true;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UsunKontrolkiWMiniatrze(PictureBox obrazek)
        {
            // ToList takes a snapshot first, because disposing a child control removes it from
            // Controls, and that would change the collection during enumeration.
            foreach (ShapePanel item in obrazek.Controls.Cast<ShapePanel>().ToList())
            {
                // The handler is detached before disposal so the panel no longer refers back to
                // this form.
                item.Click -= kontrolkaClick;
                item.Posprzataj();
                item.Dispose();
            }

            obrazek.Controls.Clear();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StworzObrysyIStronyWywietlania(PictureBox obrazek)
        {
            // Old outlines are cleared first, so a picture that fails any check below ends up with
            // no outlines rather than those of another page.
            UsunKontrolkiWMiniatrze(obrazek);

            if (obrazek.Image == null)
                return;

            if (Produkt.ObrysowaneObrazki == null)
                return;

            if (Produkt.ObrysowaneObrazki.Any() == false)
                return;

            // Tag holds the 1-based page number set by WczytajObrazek. For Tag 3 this checks index
            // 2. A null or non-int Tag makes the unboxing cast throw.
            if (Produkt.ObrysowaneObrazki.ElementAtOrDefault((int)obrazek.Tag - 1) == null)
                return;

            // The ElementAtOrDefault check above only proves the list has at least Tag entries.
            // First() still throws if no entry has NumerStrony equal to Tag, so this depends on
            // entries being stored for matching pages.
            var dostepneObrysy = Produkt.ObrysowaneObrazki.Where(o => o.NumerStrony == (int)obrazek.Tag).First().Obrysy.GetEnumerator();

            // The enumerator is walked and disposed by hand, which is the same work a foreach
            // would do.
            try
            {
                while (dostepneObrysy.MoveNext())
                {
                    // New panels are added unscaled and are not made visible here.
                    // SkalujKontrolkiWMiniauturze does that afterwards.
                    ShapePanel kontrolkaObrysu = new ShapePanel(dostepneObrysy.Current, false);

                    kontrolkaObrysu.Click += kontrolkaClick;

                    kontrolkaObrysu.TloStandardowe = Ustawienia.ObrysTloStandardowe;
                    kontrolkaObrysu.TloZaznaczony = Ustawienia.ObrysTloZaznaczony;

                    obrazek.Controls.Add(kontrolkaObrysu);
                }
            }
            finally
            {
                dostepneObrysy.Dispose();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void kontrolkaClick(object s, EventArgs e)
        {
            try
            {
                // The sender is expected to be one of the panels created in
                // StworzObrysyIStronyWywietlania. Its Parent is the picture whose Tag is the page
                // number.
                ShapePanel shapeControl = (ShapePanel)s;

                int indeksStrony = 0;

                if (Produkt == null)
                {
                    // This exception goes to the catch below, so a missing product appears as an
                    // error dialog, not as a crash.
                    throw new Exception("Obsługa galerii nie jest obecnie zaimplementowana");
                }

                if (shapeControl.Obrys.Link.OtwieranaTresc == ObrysLinkOtwieranaTresc.ARTYKUL
                    || shapeControl.Obrys.Link.OtwieranaTresc == ObrysLinkOtwieranaTresc.GALERIA
                    || shapeControl.Obrys.Link.OtwieranaTresc == ObrysLinkOtwieranaTresc.WIDEO)
                {
                    // If no article matches IdArtykul, FirstOrDefaultFromMany yields null, so .strona
                    // throws. The catch below then reports the link as leading nowhere.
                    indeksStrony = Produkt.Artykuly.FirstOrDefaultFromMany(art => art.powiazaneArtykuly, a => a.idArtykul == shapeControl.Obrys.Link.IdArtykul).strona;

                    // Only an internal link with a positive page opens the article's own page. An
                    // external link, or a page of 0, falls back to the page holding the clicked
                    // outline.
                    if (indeksStrony > 0 && shapeControl.Obrys.Link.ZrodloLinku == ObrysZrodloLinku.INTERNA)
                    {
                        OtworzStroneWOknie(indeksStrony);
                    }
                    else
                    {
                        OtworzStroneWOknie((int)shapeControl.Parent.Tag);
                    }
                }
                else
                {
                    // For other content types, only a link aimed at a page opens anything. Any
                    // other target does nothing.
                    if (shapeControl.Obrys.Link.CelLinku == ObrysCelLinku.STRONA)
                    {
                        OtworzStroneWOknie((int)shapeControl.Parent.Tag);
                    }
                }
            }
            catch (Exception w)
            {
                MyError.Pokaz(Tekst.t001_link_nie_prowadzi_do_niczego_znanego.wyp_tekst(), w.Message, Tekst.t000_nazwa_aplikacji.wyp_tekst());
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WczytajObrazek(string plikZrodlowy, int idStrony, PictureBox kontrolka)
        {
            try
            {
                // The decryption password is getPasswordPrzedrostek followed by the activation's
                // KluczStart, so the image can be read only once activation information is
                // available.
                Image pobrany = Klasy.SzyfrowanieDeszyfrowanie.DeszyfrujZdjecie(
                    plikZrodlowy, SzyfrowanieDeszyfrowanie.getPasswordPrzedrostek() + new AktywacjaAplikacji().PobierzInformacje(false).KluczStart);

                kontrolka.Image = pobrany;

                // The Tag is set only after decryption succeeds. On failure, the picture keeps its
                // old Tag and the method returns before outlines are rebuilt.
                kontrolka.Tag = idStrony;
            }
            catch
            {
                MyError.Pokaz("Nie udało się pobrać obrazka ze źródła", Tekst.t000_nazwa_aplikacji.wyp_tekst());

                return;
            }

            kontrolka.SizeMode = PictureBoxSizeMode.StretchImage;

            // The outlines are built for the page just stored in Tag. Scaling them to the box is a
            // separate step.
            StworzObrysyIStronyWywietlania(kontrolka);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void bMWstecz_Click(object sender, EventArgs e)
        {
            WykonajSkok(Enums.KtoraStrona.POPRZEDNIA);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void bMDalej_Click(object sender, EventArgs e)
        {
            WykonajSkok(Enums.KtoraStrona.NASTEPNA);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WykonajSkok(KtoraStrona kierunek)
        {
            // With no product, or a product with no pages, there is nowhere to jump to.
            if (Produkt == null)
                return;

            if (Produkt.IloscStron <= 0)
                return;

            int wykonajDo = 0;

            switch (kierunek)
            {
                case KtoraStrona.PIERWSZA:

                    wykonajDo = 1;

                    break;
                case KtoraStrona.POPRZEDNIA:

                    // The previous page is counted from the Tag of rl8GBbVN5I. With Tag 1 the
                    // target would be 0, so the method returns and nothing changes.
                    int najwyzszyIndeks = (int)rl8GBbVN5I.Tag;

                    if (najwyzszyIndeks - 1 > 0)
                    {
                        wykonajDo = najwyzszyIndeks - 1;
                    }
                    else return;

                    break;
                case KtoraStrona.NASTEPNA:

                    // The next page is counted from the Tag of GfEGnj0L8f. With 10 pages and Tag
                    // 10 the target would be 11, which is beyond IloscStron, so the method
                    // returns.
                    int aktualnyIndeks = (int)GfEGnj0L8f.Tag;

                    if (aktualnyIndeks + 1 <= Produkt.IloscStron)
                    {
                        wykonajDo = aktualnyIndeks + 1;
                    }
                    else return;

                    break;
                case KtoraStrona.OSTATNIA:

                    wykonajDo = Produkt.IloscStron;

                    break;
                // Any other direction is ignored.
                default:

                    return;
            }

            // wykonajDo is positive on every path that reaches here. Each case either sets a page
            // of at least 1 or returns.
            if (wykonajDo > 0)
            {
                PrzejdzDoStrony(wykonajDo);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PrzejdzDoStrony(int strona)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                // Page numbers are 1-based. Values outside 1..IloscStron are reported by the
                // ArgumentException handler. Both catch paths restore the cursor before the
                // message.
                if (strona > Produkt.IloscStron)
                {
                    throw new ArgumentException(Tekst.t000_nazwa_aplikacji.wyp_tekst());
                }

                if (strona > 0)
                {
                    // The chosen page is stored before the thumbnail, description and layout
                    // updates, which are called after it.
                    Strona = strona;

                    // Thumbnails are looked up by name, which is the page number. If none is
                    // found, null is passed on.
                    var miniatura = S8dGNdEqM8.Controls.Find(Strona.ToString(), false).FirstOrDefault() as Miniatura;

                    zaznaczMiniature(miniatura, Strona);

                    wczytajOpisStrony();

                    zmianaRozmiarowFormy();
                }
                else
                {
                    throw new ArgumentException(Tekst.t000_nazwa_aplikacji.wyp_tekst());
                }

                // The normal path also resets the cursor, so the wait cursor is cleared whichever
                // way the method exits.
                Cursor = Cursors.Default;
            }
            catch (ArgumentException ex)
            {
                Cursor = Cursors.Default;
                MyError.Pokaz(ex.Message, Tekst.t000_nazwa_aplikacji.wyp_tekst());
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MyInformationDialogErrors.Dialog(Tekst.t000_nazwa_aplikacji.wyp_tekst(), ex.Message, Tekst.t000_nazwa_aplikacji.wyp_tekst());
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // The sender must be a PictureBox whose Tag holds an int page number. Otherwise the
            // cast throws.
            int indeks = (int)(sender as PictureBox).Tag;

            OtworzStroneWOknie(indeks);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OtworzStroneWOknie(int strona)
        {
            // The book window is minimized, and the page window is created minimized, attached to
            // the same MDI parent, then shown and maximized.
            this.WindowState = FormWindowState.Minimized;
            OknoStrona ks = new OknoStrona(strona, Produkt, Ustawienia.sciezkaWypakowanaPublikacja);
            ks.WindowState = FormWindowState.Minimized;
            // The page window's width is this window's width minus the width of a vertical scroll
            // bar.
            ks.Width = this.Width - SystemInformation.VerticalScrollBarWidth;
            ks.MdiParent = this.MdiParent;
            ks.Show();
            ks.Visible = true;
            ks.WindowState = FormWindowState.Maximized;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void jpg_Click(object sender, EventArgs e)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void bMLewo_Click(object sender, EventArgs e)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Ksiazka_FormClosing(object sender, EventArgs e)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void bMPrawo_Click(object sender, EventArgs e)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void bt_miniatury_CheckedChanged(object sender, EventArgs e)
        {
            ZwijajMiniaturki();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ZwijajMiniaturki()
        {
            // The visibility of buWGtBlkOB follows the checked state of zTSGLof8v3, and the form
            // is laid out again for the new space.
            buWGtBlkOB.Visible = zTSGLof8v3.Checked;

            zmianaRozmiarowFormy();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void pr1_Enter(object sender, EventArgs e)
        {
            // sK0GIOdbfb turns gray while pr1 has focus and goes back to silver when focus leaves.
            sK0GIOdbfb.BackColor = System.Drawing.Color.Gray;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void pr1_Leave(object sender, EventArgs e)
        {
            sK0GIOdbfb.BackColor = System.Drawing.Color.Silver;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void pr2_Enter(object sender, EventArgs e)
        {
            // f9uG68L03u is highlighted the same way while pr2 has focus.
            f9uG68L03u.BackColor = System.Drawing.Color.Gray;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void pr2_Leave(object sender, EventArgs e)
        {
            f9uG68L03u.BackColor = System.Drawing.Color.Silver;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void plM_Scroll(object sender, EventArgs e)
        {
            // The scroll step is the width of a freshly created Miniatura plus the configured gap
            // between thumbnails.
            int noweDodanie = new Miniatura().Width + EWydanieUstawienia.Ustawienia.SzerokoscOdstepuMiniatury;

            int AktualnaPozycja = S8dGNdEqM8.HorizontalScroll.Value;

            // Scrolls the strip left by one thumbnail width plus the gap. If less than that is left
            // before it, the step is cut to what remains. With a step of 130 and the position at 50,
            // roznica is -80, the step becomes 50 and the strip lands at 0 rather than going
            // negative.
            int roznica = AktualnaPozycja - noweDodanie;

            // Already at the start, so there is nothing to scroll.
            if (AktualnaPozycja == 0)
            {
                return;
            }

            if (roznica < 0)
            {
                noweDodanie = noweDodanie + roznica;
            }

            int nowaWartosc = S8dGNdEqM8.HorizontalScroll.Value - noweDodanie;

            S8dGNdEqM8.HorizontalScroll.Value = nowaWartosc;
            S8dGNdEqM8.HorizontalScroll.Value = nowaWartosc;
        }
    }
}
