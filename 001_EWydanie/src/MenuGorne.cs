/*
 * Turns the top toolbar into a user control that reports each click as its own public event and
 * shows a different set of items for each window. Click handlers wired in the designer each raise
 * one event with this control as sender and EventArgs.Empty, so a subscriber can tell which
 * command fired only by which event it attached to. The host calls UstawMenu with a window name
 * whenever the view changes, and that switch decides which left-hand items are visible. The mouse
 * enter and leave handlers share toolStrip.Cursor to show a hand pointer over clickable items.
 */
using System;
using System.Windows.Forms;
using EWydanie.Properties;
using EWydanieUstawienia;

namespace EWydanie
{
    public partial class MenuGorne : UserControl
    {
        public MenuGorne()
        {
            // This must run first because it creates toolStrip and every item; touching toolStrip
            // before it would throw a NullReferenceException.
            InitializeComponent();

            toolStrip.RenderMode = ToolStripRenderMode.Professional;

            //ustawienie niestandardowego wyglądu dla super fajnych menu
            toolStrip.Renderer = new MyCustomRenderer();
        }

        /// <summary>
        /// Starts the strip with the arrow pointer, so the hand appears only after one of the
        /// mouse-enter handlers below sets it.
        /// </summary>
        private void MenuGorne_Load(object sender, EventArgs e)
        {
            toolStrip.Cursor = System.Windows.Forms.Cursors.Default;
        }

        public event EventHandler OnClickButtonOtworz;
        /// <summary>
        /// Each wrapper checks for null because an event with no subscribers is null and invoking
        /// it would throw; with no subscriber the click does nothing. Otwórz is visible only after
        /// UstawMenu("OknoRegalProdukty").
        /// </summary>
        private void buttonOtworz_Click_1(object sender, EventArgs e)
        {
            if (OnClickButtonOtworz != null) OnClickButtonOtworz(this, EventArgs.Empty);
        }

        public event EventHandler OnClickButtonZamknij;
        private void buttonZamknijProgram_Click(object sender, EventArgs e)
        {
            if (OnClickButtonZamknij != null) OnClickButtonZamknij(this, EventArgs.Empty);
        }

        /// <summary>
        /// UstawMenu leaves Drukuj visible only for OknoStrona, because the OknoKsiazka case hides
        /// it again after first showing it.
        /// </summary>
        public event EventHandler OnClickButtonDrukuj;
        private void buttonDrukuj_Click_1(object sender, EventArgs e)
        {
            if (OnClickButtonDrukuj != null) OnClickButtonDrukuj(this, EventArgs.Empty);
        }

        /**********************************************/

        public void UstawMenu(string nazwaOkna)
        {
            // The last assignment to a property inside a case decides the result, so several cases
            // set an item twice. The cases are the windows' Names. The net states are: OknoRegalProdukty
            // shows Otwórz, Zamów prenumeratę and Online; OknoRegal shows only the back-to-title-shelf
            // button; OknoKsiazka shows Idź do strony, the back-to-issues-shelf button and sepMenu1.
            switch (nazwaOkna)
            {
                // No case touches the right-aligned Program, Aktualizacja and Licencja drop-downs,
                // so they keep whatever visibility they had. buttonZamknijProgram, Pomniejsz,
                // Powiększ and sepMenu3 end hidden in every case.
                case "OknoRegalProdukty":
                    buttonOtworz.Visible = true;
                    buttonDrukuj.Visible = false;
                    buttonDopasujDoSzerokosci.Visible = false;
                    buttonDopasujDoWysokosci.Visible = false;
                    buttonIdzDoStrony.Visible = false;
                    buttonPelnyEkran.Visible = false;
                    sepMenu2.Visible = false;
                    pomniejsz.Visible = false;
                    powieksz.Visible = false;
                    buttonWrocNaDrugiRegal.Visible = false;
                    buttonWrocNaPierwszyRegal.Visible = false;
                    buttonZamknijStrone.Visible = false;
                    buttonZamowPrenumerate.Visible = true;
                    buttonZamknijProgram.Visible = false;
                    online.Visible = true;
                    sepMenu2.Visible = false;
                    sepMenu4.Visible = false;
                    sepMenu1.Visible = false;
                    sepMenu3.Visible = false;
                    break;
                case "OknoRegal":
                    buttonOtworz.Visible = false;
                    buttonDrukuj.Visible = false;
                    buttonDopasujDoSzerokosci.Visible = false;
                    buttonDopasujDoWysokosci.Visible = false;
                    buttonIdzDoStrony.Visible = false;
                    buttonPelnyEkran.Visible = false;
                    sepMenu2.Visible = false;
                    pomniejsz.Visible = false;
                    powieksz.Visible = false;
                    buttonZamknijStrone.Visible = false;
                    buttonWrocNaDrugiRegal.Visible = false;
                    buttonWrocNaPierwszyRegal.Visible = true;
                    buttonZamowPrenumerate.Visible = false;
                    buttonZamknijProgram.Visible = false;
                    online.Visible = false;
                    sepMenu2.Visible = false;
                    sepMenu4.Visible = false;
                    sepMenu1.Visible = false;
                    sepMenu3.Visible = false;
                    break;
                case "OknoKsiazka":
                    buttonOtworz.Visible = false;
                    buttonDrukuj.Visible = true;
                    buttonDopasujDoSzerokosci.Visible = true;
                    buttonDopasujDoWysokosci.Visible = true;
                    buttonIdzDoStrony.Visible = true;
                    buttonPelnyEkran.Visible = true;
                    sepMenu2.Visible = true;
                    pomniejsz.Visible = true;
                    powieksz.Visible = true;
                    buttonWrocNaDrugiRegal.Visible = true;
                    buttonWrocNaPierwszyRegal.Visible = false;
                    buttonZamknijStrone.Visible = false;
                    buttonZamowPrenumerate.Visible = false;
                    buttonZamknijProgram.Visible = false;
                    online.Visible = false;
                    sepMenu2.Visible = false;
                    sepMenu4.Visible = false;
                    sepMenu1.Visible = true;
                    sepMenu3.Visible = false;
                    // These lines set false on items made visible a few lines up. Because the last
                    // assignment wins, removing them would show printing, fitting and zoom on a
                    // book view.
                    sepMenu2.Visible = false;
                    pomniejsz.Visible = false;
                    powieksz.Visible = false;
                    buttonDrukuj.Visible = false;
                    buttonDopasujDoSzerokosci.Visible = false;
                    buttonDopasujDoWysokosci.Visible = false;
                    buttonPelnyEkran.Visible = false;
                    sepMenu2.Visible = false;
                    break;
                // Net result: Drukuj, both fit buttons, Idź do strony, Pełny ekran, Zamknij
                // stronę, sepMenu1, sepMenu2 and sepMenu4 are shown, and Otwórz and both shelf
                // buttons are hidden. This is the only case that sets Enabled.
                case "OknoStrona":
                    buttonOtworz.Visible = false;
                    buttonDrukuj.Visible = true;
                    buttonDopasujDoSzerokosci.Visible = true;
                    buttonDopasujDoWysokosci.Visible = true;
                    buttonIdzDoStrony.Visible = true;
                    buttonPelnyEkran.Visible = true;
                    sepMenu2.Visible = true;
                    pomniejsz.Visible = true;
                    powieksz.Visible = true;
                    buttonWrocNaDrugiRegal.Visible = false;
                    buttonZamknijStrone.Visible = true;
                    buttonZamowPrenumerate.Visible = false;
                    buttonZamknijProgram.Visible = false;
                    online.Visible = false;
                    buttonWrocNaPierwszyRegal.Visible = false;
                    buttonDopasujDoSzerokosci.Enabled = true;
                    buttonDopasujDoWysokosci.Enabled = true;
                    buttonIdzDoStrony.Enabled = true;
                    buttonPelnyEkran.Enabled = true;
                    sepMenu2.Enabled = true;
                    // These override the true values assigned above, so the zoom buttons end
                    // hidden on a page view as well.
                    pomniejsz.Visible = false;
                    powieksz.Visible = false;
                    sepMenu2.Visible = true;
                    sepMenu4.Visible = true;
                    sepMenu1.Visible = true;
                    sepMenu3.Visible = false;
                    break;
                // Any other name lands here, including null, since a null string matches no case
                // label. The net state equals OknoRegalProdukty except that Otwórz is hidden: only
                // Zamów prenumeratę and Online remain on the left.
                default:
                    buttonOtworz.Visible = false;
                    buttonDrukuj.Visible = false;
                    buttonDopasujDoSzerokosci.Visible = false;
                    buttonDopasujDoWysokosci.Visible = false;
                    buttonIdzDoStrony.Visible = false;
                    buttonPelnyEkran.Visible = false;
                    sepMenu2.Visible = false;
                    pomniejsz.Visible = false;
                    powieksz.Visible = false;
                    buttonZamknijStrone.Visible = false;
                    buttonWrocNaDrugiRegal.Visible = false;
                    buttonZamowPrenumerate.Visible = true;
                    buttonZamknijProgram.Visible = false;
                    online.Visible = true;
                    buttonWrocNaPierwszyRegal.Visible = false;
                    sepMenu2.Visible = true;
                    sepMenu4.Visible = false;
                    sepMenu1.Visible = false;
                    sepMenu3.Visible = false;
                    buttonIdzDoStrony.Visible = false;
                    buttonPelnyEkran.Visible = false;
                    sepMenu2.Visible = false;
                    pomniejsz.Visible = false;
                    powieksz.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Raised by the button labelled Wróć na regał, which UstawMenu shows only for OknoKsiazka.
        /// </summary>
        public event EventHandler OnClickButtonWrocNaDrugiRegal;
        private void buttonWrocNaDrugiRegal_Click(object sender, EventArgs e)
        {
            if (OnClickButtonWrocNaDrugiRegal != null) OnClickButtonWrocNaDrugiRegal(this, EventArgs.Empty);
        }

        /// <summary>
        /// Its button is shown only by the OknoStrona case of UstawMenu.
        /// </summary>
        public event EventHandler OnClickButtonZamknijStrone;
        private void buttonZamknijStrone_Click_1(object sender, EventArgs e)
        {
            if (OnClickButtonZamknijStrone != null) OnClickButtonZamknijStrone(this, EventArgs.Empty);
        }

        /// <summary>
        /// Its button is visible for both OknoKsiazka and OknoStrona.
        /// </summary>
        public event EventHandler OnClickButtonIdzDoStrony;
        private void buttonIdzDoStrony_Click(object sender, EventArgs e)
        {
            if (OnClickButtonIdzDoStrony != null) OnClickButtonIdzDoStrony(this, EventArgs.Empty);
        }

        /// <summary>
        /// The designer wires the toolbar's Zamknij program button to this handler, so a click on
        /// that button raises this event.
        /// </summary>
        public event EventHandler OnClickButtonZamknijProgram;
        private void programSubMenuZamknijProgram_Click(object sender, EventArgs e)
        {
            if (OnClickButtonZamknijProgram != null) OnClickButtonZamknijProgram(this, EventArgs.Empty);
        }

        /// <summary>
        /// This item and the settings item sit in the right-aligned Program drop-down, which
        /// UstawMenu never hides.
        /// </summary>
        public event EventHandler OnClickButtonInformacjeOProgramie;
        private void programSubMenuInformacjeOProgramie_Click(object sender, EventArgs e)
        {
            if (OnClickButtonInformacjeOProgramie != null) OnClickButtonInformacjeOProgramie(this, EventArgs.Empty);
        }

        public event EventHandler OnClickButtonUstawieniaProgramu;
        private void programSubMenuUstawienia_Click(object sender, EventArgs e)
        {
            if (OnClickButtonUstawieniaProgramu != null) OnClickButtonUstawieniaProgramu(this, EventArgs.Empty);
        }

        /// <summary>
        /// The four licence events come from items of the Licencja drop-down, which is
        /// right-aligned and untouched by UstawMenu.
        /// </summary>
        public event EventHandler OnClickButtonTrescLicencji;
        private void subMenuTrescLicencji_Click(object sender, EventArgs e)
        {
            if (OnClickButtonTrescLicencji != null) OnClickButtonTrescLicencji(this, EventArgs.Empty);
        }

        public event EventHandler OnClickButtonZwolnijLicencje;
        private void subMenuZwolnijLicencje_Click(object sender, EventArgs e)
        {
            if (OnClickButtonZwolnijLicencje != null) OnClickButtonZwolnijLicencje(this, EventArgs.Empty);
        }

        public event EventHandler OnClickButtonInformacjaOLicencji;
        private void buttonInformacjaOLicencji_Click(object sender, EventArgs e)
        {
            if (OnClickButtonInformacjaOLicencji != null)
                OnClickButtonInformacjaOLicencji(this, EventArgs.Empty);
        }

        public event EventHandler OnClickButtonAktywacjaLicencji;
        private void buttonAktywacjaLicencji_Click(object sender, EventArgs e)
        {
            if (OnClickButtonAktywacjaLicencji != null)
                OnClickButtonAktywacjaLicencji(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raised by the right-aligned Aktualizacja toolbar button, not by a drop-down item,
        /// despite the handler's name.
        /// </summary>
        public event EventHandler OnClickButtonAktualizacja;
        private void subMenuAktualizacja_Click(object sender, EventArgs e)
        {
            if (OnClickButtonAktualizacja != null) OnClickButtonAktualizacja(this, EventArgs.Empty);
        }

        /// <summary>
        /// Its button is visible for OknoRegalProdukty and for any unrecognised window name.
        /// </summary>
        public event EventHandler OnClickButtonZamowPrenumerate;
        private void subMenuZamowPrenumerate_Click(object sender, EventArgs e)
        {
            if (OnClickButtonZamowPrenumerate != null) OnClickButtonZamowPrenumerate(this, EventArgs.Empty);
        }

        public event EventHandler OnClickButtonWrocNaPierwszyRegal;
        private void menuStripWrocNaPierwszyRegal_Click(object sender, EventArgs e)
        {
            if (OnClickButtonWrocNaPierwszyRegal != null) OnClickButtonWrocNaPierwszyRegal(this, EventArgs.Empty);
        }

        /// <summary>
        /// The three Online items share the Online drop-down, which is shown for the same windows
        /// as Zamów prenumeratę.
        /// </summary>
        public event EventHandler OnClickButtonOnlieSgk;
        private void subMenuOnlieSgk_Click(object sender, EventArgs e)
        {
            if (OnClickButtonOnlieSgk != null) OnClickButtonOnlieSgk(this, EventArgs.Empty);
        }

        public event EventHandler OnClickButtonOnlieCzk;
        private void subMenuOnlieCzk_Click(object sender, EventArgs e)
        {
            if (OnClickButtonOnlieCzk != null) OnClickButtonOnlieCzk(this, EventArgs.Empty);
        }

        public event EventHandler OnClickButtonOnlieGp;
        private void subMenuOnlieGp_Click(object sender, EventArgs e)
        {
            if (OnClickButtonOnlieGp != null) OnClickButtonOnlieGp(this, EventArgs.Empty);
        }

        /// <summary>
        /// Both fit events and the full-screen event come from buttons that UstawMenu leaves
        /// visible only for OknoStrona.
        /// </summary>
        public event EventHandler OnClickButtonDopasujDoSzerokosci;
        private void subMenuDopasujDoSzerokosci_Click(object sender, EventArgs e)
        {
            if (OnClickButtonDopasujDoSzerokosci != null) OnClickButtonDopasujDoSzerokosci(this, EventArgs.Empty);
        }

        public event EventHandler OnClickButtonDopasujDoWysokosci;
        private void subMenuDopasujDoWysokosci_Click(object sender, EventArgs e)
        {
            if (OnClickButtonDopasujDoWysokosci != null) OnClickButtonDopasujDoWysokosci(this, EventArgs.Empty);
        }

        public event EventHandler OnClickButtonPelnyEkran;
        private void subMenuPelnyEkran_Click(object sender, EventArgs e)
        {
            if (OnClickButtonPelnyEkran != null) OnClickButtonPelnyEkran(this, EventArgs.Empty);
        }

        /// <summary>
        /// UstawMenu hides this button in every case, so the event fires only if the button is made
        /// visible somewhere else.
        /// </summary>
        public event EventHandler OnClickButtonPommniejsz;
        private void pomniejsz_Click(object sender, EventArgs e)
        {
            if (OnClickButtonPommniejsz != null) OnClickButtonPommniejsz(this, EventArgs.Empty);
        }

        public event EventHandler OnClickButtonPowieksz;
        private void powieksz_Click(object sender, EventArgs e)
        {
            if (OnClickButtonPowieksz != null) OnClickButtonPowieksz(this, EventArgs.Empty);
        }

        #region //menuZpHelpers

        //zmiana kursora po najechaniu na pozycję menu
        void menuStripOpcjeZaawansowane_MouseEnter(object sender, EventArgs e)
        {
            // These handlers are wired to drop-down items, which appear in a drop-down rather than
            // on the strip itself.
            toolStrip.Cursor = System.Windows.Forms.Cursors.Hand;
            // Setting Cursor.Current changes the displayed pointer at once, whereas
            // toolStrip.Cursor takes effect only while the pointer is over the strip.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Hand;
        }

        //przywracanie domyślnego kursora po opuszczeniu pozycji menu
        void menuStripOpcjeZaawansowane_MouseLeave(object sender, EventArgs e)
        {
            // The current cursor is reset before the strip's cursor, so both go back to the arrow
            // when the pointer leaves a drop-down item.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            toolStrip.Cursor = System.Windows.Forms.Cursors.Default;
        }

        //zmiana kursora po najechaniu
        void toolStrip_MouseEnter(object sender, EventArgs e)
        {
            // Top-level buttons lie on the strip itself, so setting the strip's Cursor is enough
            // to show the hand.
            toolStrip.Cursor = System.Windows.Forms.Cursors.Hand;
        }

        //przywracanie domyślnego kursora
        void toolStrip_MouseLeave(object sender, EventArgs e)
        {
            // Toolbar items share this one cursor. Leaving any button restores the arrow for the
            // whole strip until another button's MouseEnter sets the hand again.
            toolStrip.Cursor = System.Windows.Forms.Cursors.Default;
        }
        #endregion /menuZpHelpers
    }
}
