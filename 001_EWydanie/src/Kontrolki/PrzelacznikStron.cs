/*
 * Shows a strip of four clickable image buttons around a centred page label for stepping through
 * pages. The host calls NumerStronyUstaw after each page change; it writes the label, then
 * disables and dims the buttons that would go past the first or last page, starting each time from
 * the images captured in the constructor. Clicks are not handled here but passed on as four events
 * with empty arguments. Two shared mouse handlers change the background of whichever button the
 * pointer is over.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace EWydanie.Kontrolki
{
    /// <summary>
    /// Kontrolka odpowiedzialna za przełączanie stron dokumentów.
    /// </summary>
    public class PrzelacznikStron : UserControl
    {
        #region Pola

        /// <summary>
        /// Background restored on mouse leave; the constructor copies it from the first button and
        /// it is then applied to all four buttons.
        /// </summary>
        private Color kolorTlaPrzyciskuNieaktywnego;
        private Color kolorTlaPrzyciskuAktywnego;
        /// <summary>
        /// Undimmed images taken from the designer, kept so each state change starts from them
        /// rather than from an image that was already altered.
        /// </summary>
        private Image obrazPrzejdzDoPoczatku;
        private Image obrazNastepnaStrona;
        private Image obrazPoprzedniaStrona;
        private Image obrazPrzejdzDoKonca;

        private IContainer components;
        private PictureBox PictureBox_PrzelacznikStron_PrzejdzDoPoczatku;
        private Panel Panel_p_PrzelacznikStron_Lewy;
        private Panel Panel_p_PrzelacznikStron_Poprzednia;
        private PictureBox PictureBox_PrzelacznikStron_PoprzedniaStrona;
        private Panel Panel_p_PrzelacznikStron_Prawy;
        private PictureBox PictureBox_PrzelacznikStron_PrzejdzDoKonca;
        private Panel Panel_p_PrzelacznikStron_Nastepna;
        private PictureBox PictureBox_PrzelacznikStron_NastepnaStrona;
        private Label Label_d_PrzelacznikStron_Numer;
        /// <summary>
        /// Filled panel holding the label; the side panels dock 83+100 pixels on the left and
        /// 100+83 on the right, so at the designed width of 663 it gets 663-366=297 pixels.
        /// </summary>
        private Panel Panel_p_PrzelacznikStron_Numer;

        #endregion

        public PrzelacznikStron()
        {
            // Must run first, because the picture boxes read below are created here and are null
            // before this call.
            InitializeComponent();

            // The dimmed button images are rebuilt from the designer's ones; the hover colour is
            // the one the book window's arrows use.
            obrazPrzejdzDoPoczatku = PictureBox_PrzelacznikStron_PrzejdzDoPoczatku.Image;
            obrazPoprzedniaStrona = PictureBox_PrzelacznikStron_PoprzedniaStrona.Image;
            obrazNastepnaStrona = PictureBox_PrzelacznikStron_NastepnaStrona.Image;
            obrazPrzejdzDoKonca = PictureBox_PrzelacznikStron_PrzejdzDoKonca.Image;
            kolorTlaPrzyciskuNieaktywnego = PictureBox_PrzelacznikStron_PrzejdzDoPoczatku.BackColor;
            kolorTlaPrzyciskuAktywnego = Color.WhiteSmoke;
        }

        #region Zdarzenia

        /// <summary>
        /// Zdarzenie wywoływane w momencie kliknięcia w przycisk przechodzenia do pierwszej strony.
        /// </summary>
        public event EventHandler StronaPierwszaButtonClick;

        /// <summary>
        /// Zdarzenie wywoływane w momencie kliknięcia w przycisk przechodzenia do poprzedniej strony.
        /// </summary>
        public event EventHandler StronaPoporzedniaButtonClick;

        /// <summary>
        /// Zdarzenie wywoływane w momencie kliknięcia w przycisk przechodzenia do następnej strony.
        /// </summary>
        public event EventHandler StronaNastepnaButtonClick;

        /// <summary>
        /// Zdarzenie wywoływane w momencie kliknięcia w przycisk przechodzenia do ostatniej strony.
        /// </summary>
        public event EventHandler StronaOstatniaButtonClick;

        #endregion

        #region Metody

        /// <summary>
        /// Metoda odpowiedzialna za ustawienie numeru strony oraz liczby stron.
        /// </summary>
        /// <param name="numerStrony">Numer strony.</param>
        /// <param name="liczbaStron">Liczba stron.</param>
        public void NumerStronyUstaw(int numerStrony, int liczbaStron)
        {
            // The format string comes from a lookup by index; the page number and the page count
            // are passed to it as the format arguments, in that order.
            Label_d_PrzelacznikStron_Numer.Text = String.Format(XJNb0Ws1IPHr1BIsjP.xXt8EncJs52fZmINi8.YHaUUFpp1a(6798), numerStrony, liczbaStron);

            // lewy governs the first-page and previous-page buttons, prawy the next-page and
            // last-page ones; both start false, so every button is live inside the range.
            var lewy = false;
            var prawy = false;

            // For page 3 of 5 neither flag is set; for page 1 of 1 both are set and all four
            // buttons end up disabled.
            if (numerStrony == liczbaStron)
                prawy = true;

            if (numerStrony == 1)
                lewy = true;

            // A disabled button also gets its image rebuilt with factor 0.5 and an enabled one
            // with 1; a disabled PictureBox takes no mouse input, so its Click event is not raised
            // past an edge.
            PictureBox_PrzelacznikStron_PrzejdzDoPoczatku.Enabled = !lewy;
            PictureBox_PrzelacznikStron_PrzejdzDoPoczatku.Image = Klasy.Mechanizmy.ZmienPrzezroczystoscOknoStrona(obrazPrzejdzDoPoczatku, lewy ? 0.5f : 1);
            PictureBox_PrzelacznikStron_PoprzedniaStrona.Enabled = !lewy;
            PictureBox_PrzelacznikStron_PoprzedniaStrona.Image = Klasy.Mechanizmy.ZmienPrzezroczystoscOknoStrona(obrazPoprzedniaStrona, lewy ? 0.5f : 1);
            PictureBox_PrzelacznikStron_NastepnaStrona.Enabled = !prawy;
            PictureBox_PrzelacznikStron_NastepnaStrona.Image = Klasy.Mechanizmy.ZmienPrzezroczystoscOknoStrona(obrazNastepnaStrona, prawy ? 0.5f : 1);
            PictureBox_PrzelacznikStron_PrzejdzDoKonca.Enabled = !prawy;
            PictureBox_PrzelacznikStron_PrzejdzDoKonca.Image = Klasy.Mechanizmy.ZmienPrzezroczystoscOknoStrona(obrazPrzejdzDoKonca, prawy ? 0.5f : 1);
        }

        /// <summary>
        /// Metoda odpowiedzialna za wyczyszczenie numeru strony z kontrolki.
        /// </summary>
        public void NumerStronyWyczysc()
        {
            // Only the label is cleared; the buttons keep the enabled state and images that the
            // last NumerStronyUstaw call gave them.
            Label_d_PrzelacznikStron_Numer.Text = string.Empty;
        }

        #endregion

        #region Metody zdarzeniowe

        private void PictureBox_PrzelacznikStron_PrzejdzDoPoczatku_Click(object sender, EventArgs e)
        {
            // Each click handler raises its event with this control as sender and EventArgs.Empty,
            // and does nothing when there are no subscribers.
            if (this.StronaPierwszaButtonClick != null)
                StronaPierwszaButtonClick(this, EventArgs.Empty);
        }

        private void PictureBox_PrzelacznikStron_PoprzedniaStrona_Click(object sender, EventArgs e)
        {
            if (this.StronaPoporzedniaButtonClick != null)
                StronaPoporzedniaButtonClick(this, EventArgs.Empty);
        }

        private void PictureBox_PrzelacznikStron_NastepnaStrona_Click(object sender, EventArgs e)
        {
            if (this.StronaNastepnaButtonClick != null)
                StronaNastepnaButtonClick(this, EventArgs.Empty);
        }

        private void PictureBox_PrzelacznikStron_PrzejdzDoKonca_Click(object sender, EventArgs e)
        {
            if (this.StronaOstatniaButtonClick != null)
                StronaOstatniaButtonClick(this, EventArgs.Empty);
        }

        private void ZmianaWygladuPrzyciskuAktywacji(object sender, EventArgs e)
        {
            // Shared by the MouseEnter of all four buttons; the cast picks out the button under
            // the pointer, and a sender that is not a PictureBox is ignored.
            var pictureBox = sender as PictureBox;

            if (pictureBox == null)
                return;

            pictureBox.BackColor = kolorTlaPrzyciskuAktywnego;
        }

        /// <summary>
        /// MouseLeave counterpart that resets the button to the stored background colour.
        /// </summary>
        private void ZmianaWygladuPrzyciskuDeaktywacji(object sender, EventArgs e)
        {
            var pictureBox = sender as PictureBox;

            if (pictureBox != null)
                pictureBox.BackColor = kolorTlaPrzyciskuNieaktywnego;
        }

        #endregion

        #region Metody generowane przez designer

        /// <summary>
        /// Czyszczenie zasobów używanych przez kontrolkę.
        /// </summary>
        /// <param name="disposing">Prawda jeżeli zarządzane zasoby powinny zostać usunięte; w przeciwnym wypadku fałsz.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            // The base call also disposes the panels, picture boxes and label, because they sit in
            // this control's Controls tree.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować
        /// zawartość tej metody z edytorem kodu.
        /// </summary>
        private void InitializeComponent()
        {
            PictureBox_PrzelacznikStron_PrzejdzDoPoczatku = new PictureBox();
            Panel_p_PrzelacznikStron_Lewy = new Panel();
            Panel_p_PrzelacznikStron_Poprzednia = new Panel();
            PictureBox_PrzelacznikStron_PoprzedniaStrona = new PictureBox();
            Panel_p_PrzelacznikStron_Prawy = new Panel();
            PictureBox_PrzelacznikStron_PrzejdzDoKonca = new PictureBox();
            Panel_p_PrzelacznikStron_Nastepna = new Panel();
            PictureBox_PrzelacznikStron_NastepnaStrona = new PictureBox();
            Label_d_PrzelacznikStron_Numer = new Label();
            Panel_p_PrzelacznikStron_Numer = new Panel();
            ((ISupportInitialize)PictureBox_PrzelacznikStron_PrzejdzDoPoczatku).BeginInit();
            Panel_p_PrzelacznikStron_Lewy.SuspendLayout();
            Panel_p_PrzelacznikStron_Poprzednia.SuspendLayout();
            ((ISupportInitialize)PictureBox_PrzelacznikStron_PoprzedniaStrona).BeginInit();
            Panel_p_PrzelacznikStron_Prawy.SuspendLayout();
            ((ISupportInitialize)PictureBox_PrzelacznikStron_PrzejdzDoKonca).BeginInit();
            Panel_p_PrzelacznikStron_Nastepna.SuspendLayout();
            ((ISupportInitialize)PictureBox_PrzelacznikStron_NastepnaStrona).BeginInit();
            Panel_p_PrzelacznikStron_Numer.SuspendLayout();
            SuspendLayout();
            //
            // PictureBox_PrzelacznikStron_PrzejdzDoPoczatku
            //
            PictureBox_PrzelacznikStron_PrzejdzDoPoczatku.BackColor = Color.Silver;
            PictureBox_PrzelacznikStron_PrzejdzDoPoczatku.Cursor = Cursors.Hand;
            PictureBox_PrzelacznikStron_PrzejdzDoPoczatku.Image = Properties.Resources.strzalka_w_lewo_v2_end;
            PictureBox_PrzelacznikStron_PrzejdzDoPoczatku.Location = new Point(11, 4);
            PictureBox_PrzelacznikStron_PrzejdzDoPoczatku.Name = XJNb0Ws1IPHr1BIsjP.xXt8EncJs52fZmINi8.YHaUUFpp1a(8412);
            PictureBox_PrzelacznikStron_PrzejdzDoPoczatku.Size = new Size(62, 28);
            PictureBox_PrzelacznikStron_PrzejdzDoPoczatku.SizeMode = PictureBoxSizeMode.CenterImage;
            PictureBox_PrzelacznikStron_PrzejdzDoPoczatku.TabIndex = 8;
            PictureBox_PrzelacznikStron_PrzejdzDoPoczatku.TabStop = false;
            PictureBox_PrzelacznikStron_PrzejdzDoPoczatku.Click += PictureBox_PrzelacznikStron_PrzejdzDoPoczatku_Click;
            PictureBox_PrzelacznikStron_PrzejdzDoPoczatku.MouseEnter += ZmianaWygladuPrzyciskuAktywacji;
            PictureBox_PrzelacznikStron_PrzejdzDoPoczatku.MouseLeave += ZmianaWygladuPrzyciskuDeaktywacji;
            //
            // Panel_p_PrzelacznikStron_Lewy
            //
            Panel_p_PrzelacznikStron_Lewy.Controls.Add(PictureBox_PrzelacznikStron_PrzejdzDoPoczatku);
            Panel_p_PrzelacznikStron_Lewy.Dock = DockStyle.Left;
            Panel_p_PrzelacznikStron_Lewy.Location = new Point(0, 0);
            Panel_p_PrzelacznikStron_Lewy.Name = XJNb0Ws1IPHr1BIsjP.xXt8EncJs52fZmINi8.YHaUUFpp1a(28842);
            Panel_p_PrzelacznikStron_Lewy.Size = new Size(83, 36);
            Panel_p_PrzelacznikStron_Lewy.TabIndex = 9;
            //
            // Panel_p_PrzelacznikStron_Poprzednia
            //
            Panel_p_PrzelacznikStron_Poprzednia.Controls.Add(PictureBox_PrzelacznikStron_PoprzedniaStrona);
            Panel_p_PrzelacznikStron_Poprzednia.Dock = DockStyle.Left;
            Panel_p_PrzelacznikStron_Poprzednia.Location = new Point(83, 0);
            Panel_p_PrzelacznikStron_Poprzednia.Name = XJNb0Ws1IPHr1BIsjP.xXt8EncJs52fZmINi8.YHaUUFpp1a(6340);
            Panel_p_PrzelacznikStron_Poprzednia.Size = new Size(100, 36);
            Panel_p_PrzelacznikStron_Poprzednia.TabIndex = 10;
            //
            // PictureBox_PrzelacznikStron_PoprzedniaStrona
            //
            PictureBox_PrzelacznikStron_PoprzedniaStrona.BackColor = Color.Silver;
            PictureBox_PrzelacznikStron_PoprzedniaStrona.Cursor = Cursors.Hand;
            PictureBox_PrzelacznikStron_PoprzedniaStrona.Image = Properties.Resources.strzalka_w_lewo_v2;
            PictureBox_PrzelacznikStron_PoprzedniaStrona.Location = new Point(12, 4);
            PictureBox_PrzelacznikStron_PoprzedniaStrona.Name = XJNb0Ws1IPHr1BIsjP.xXt8EncJs52fZmINi8.YHaUUFpp1a(8492);
            PictureBox_PrzelacznikStron_PoprzedniaStrona.Size = new Size(77, 28);
            PictureBox_PrzelacznikStron_PoprzedniaStrona.SizeMode = PictureBoxSizeMode.CenterImage;
            PictureBox_PrzelacznikStron_PoprzedniaStrona.TabIndex = 9;
            PictureBox_PrzelacznikStron_PoprzedniaStrona.TabStop = false;
            PictureBox_PrzelacznikStron_PoprzedniaStrona.Click += PictureBox_PrzelacznikStron_PoprzedniaStrona_Click;
            PictureBox_PrzelacznikStron_PoprzedniaStrona.MouseEnter += ZmianaWygladuPrzyciskuAktywacji;
            PictureBox_PrzelacznikStron_PoprzedniaStrona.MouseLeave += ZmianaWygladuPrzyciskuDeaktywacji;
            //
            // Panel_p_PrzelacznikStron_Prawy
            //
            Panel_p_PrzelacznikStron_Prawy.Controls.Add(PictureBox_PrzelacznikStron_PrzejdzDoKonca);
            Panel_p_PrzelacznikStron_Prawy.Dock = DockStyle.Right;
            Panel_p_PrzelacznikStron_Prawy.Location = new Point(580, 0);
            Panel_p_PrzelacznikStron_Prawy.Name = XJNb0Ws1IPHr1BIsjP.xXt8EncJs52fZmINi8.YHaUUFpp1a(31004);
            Panel_p_PrzelacznikStron_Prawy.Size = new Size(83, 36);
            Panel_p_PrzelacznikStron_Prawy.TabIndex = 11;
            //
            // PictureBox_PrzelacznikStron_PrzejdzDoKonca
            //
            PictureBox_PrzelacznikStron_PrzejdzDoKonca.BackColor = Color.Silver;
            PictureBox_PrzelacznikStron_PrzejdzDoKonca.Cursor = Cursors.Hand;
            PictureBox_PrzelacznikStron_PrzejdzDoKonca.Image = Properties.Resources.strzalka_w_prawo_v2_end;
            PictureBox_PrzelacznikStron_PrzejdzDoKonca.Location = new Point(10, 4);
            PictureBox_PrzelacznikStron_PrzejdzDoKonca.Name = XJNb0Ws1IPHr1BIsjP.xXt8EncJs52fZmINi8.YHaUUFpp1a(8452);
            PictureBox_PrzelacznikStron_PrzejdzDoKonca.Size = new Size(62, 28);
            PictureBox_PrzelacznikStron_PrzejdzDoKonca.SizeMode = PictureBoxSizeMode.CenterImage;
            PictureBox_PrzelacznikStron_PrzejdzDoKonca.TabIndex = 11;
            PictureBox_PrzelacznikStron_PrzejdzDoKonca.TabStop = false;
            PictureBox_PrzelacznikStron_PrzejdzDoKonca.Click += PictureBox_PrzelacznikStron_PrzejdzDoKonca_Click;
            PictureBox_PrzelacznikStron_PrzejdzDoKonca.MouseEnter += ZmianaWygladuPrzyciskuAktywacji;
            PictureBox_PrzelacznikStron_PrzejdzDoKonca.MouseLeave += ZmianaWygladuPrzyciskuDeaktywacji;
            //
            // Panel_p_PrzelacznikStron_Nastepna
            //
            Panel_p_PrzelacznikStron_Nastepna.Controls.Add(PictureBox_PrzelacznikStron_NastepnaStrona);
            Panel_p_PrzelacznikStron_Nastepna.Dock = DockStyle.Right;
            Panel_p_PrzelacznikStron_Nastepna.Location = new Point(480, 0);
            Panel_p_PrzelacznikStron_Nastepna.Name = XJNb0Ws1IPHr1BIsjP.xXt8EncJs52fZmINi8.YHaUUFpp1a(31020);
            Panel_p_PrzelacznikStron_Nastepna.Size = new Size(100, 36);
            Panel_p_PrzelacznikStron_Nastepna.TabIndex = 12;
            //
            // PictureBox_PrzelacznikStron_NastepnaStrona
            //
            PictureBox_PrzelacznikStron_NastepnaStrona.BackColor = Color.Silver;
            PictureBox_PrzelacznikStron_NastepnaStrona.Cursor = Cursors.Hand;
            PictureBox_PrzelacznikStron_NastepnaStrona.Image = Properties.Resources.strzalka_w_prawo_v2;
            PictureBox_PrzelacznikStron_NastepnaStrona.Location = new Point(12, 4);
            PictureBox_PrzelacznikStron_NastepnaStrona.Name = XJNb0Ws1IPHr1BIsjP.xXt8EncJs52fZmINi8.YHaUUFpp1a(8536);
            PictureBox_PrzelacznikStron_NastepnaStrona.Size = new Size(77, 28);
            PictureBox_PrzelacznikStron_NastepnaStrona.SizeMode = PictureBoxSizeMode.CenterImage;
            PictureBox_PrzelacznikStron_NastepnaStrona.TabIndex = 10;
            PictureBox_PrzelacznikStron_NastepnaStrona.TabStop = false;
            PictureBox_PrzelacznikStron_NastepnaStrona.Click += PictureBox_PrzelacznikStron_NastepnaStrona_Click;
            PictureBox_PrzelacznikStron_NastepnaStrona.MouseEnter += ZmianaWygladuPrzyciskuAktywacji;
            PictureBox_PrzelacznikStron_NastepnaStrona.MouseLeave += ZmianaWygladuPrzyciskuDeaktywacji;
            //
            // Label_d_PrzelacznikStron_Numer
            //
            Label_d_PrzelacznikStron_Numer.Dock = DockStyle.Fill;
            Label_d_PrzelacznikStron_Numer.Font = new Font(XJNb0Ws1IPHr1BIsjP.xXt8EncJs52fZmINi8.YHaUUFpp1a(160), 11.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
            Label_d_PrzelacznikStron_Numer.Location = new Point(0, 0);
            Label_d_PrzelacznikStron_Numer.Name = XJNb0Ws1IPHr1BIsjP.xXt8EncJs52fZmINi8.YHaUUFpp1a(878);
            Label_d_PrzelacznikStron_Numer.Size = new Size(297, 36);
            Label_d_PrzelacznikStron_Numer.TabIndex = 13;
            Label_d_PrzelacznikStron_Numer.Text = XJNb0Ws1IPHr1BIsjP.xXt8EncJs52fZmINi8.YHaUUFpp1a(31036);
            Label_d_PrzelacznikStron_Numer.TextAlign = ContentAlignment.MiddleCenter;
            //
            // Panel_p_PrzelacznikStron_Numer
            //
            Panel_p_PrzelacznikStron_Numer.Controls.Add(Label_d_PrzelacznikStron_Numer);
            Panel_p_PrzelacznikStron_Numer.Dock = DockStyle.Fill;
            Panel_p_PrzelacznikStron_Numer.Location = new Point(183, 0);
            Panel_p_PrzelacznikStron_Numer.Name = XJNb0Ws1IPHr1BIsjP.xXt8EncJs52fZmINi8.YHaUUFpp1a(31066);
            Panel_p_PrzelacznikStron_Numer.Size = new Size(297, 36);
            Panel_p_PrzelacznikStron_Numer.TabIndex = 14;
            //
            // PrzelacznikStron
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(Panel_p_PrzelacznikStron_Numer);
            this.Controls.Add(Panel_p_PrzelacznikStron_Nastepna);
            this.Controls.Add(Panel_p_PrzelacznikStron_Prawy);
            this.Controls.Add(Panel_p_PrzelacznikStron_Poprzednia);
            this.Controls.Add(Panel_p_PrzelacznikStron_Lewy);
            this.Name = XJNb0Ws1IPHr1BIsjP.xXt8EncJs52fZmINi8.YHaUUFpp1a(31082);
            this.Size = new Size(663, 36);
            ((ISupportInitialize)PictureBox_PrzelacznikStron_PrzejdzDoPoczatku).EndInit();
            Panel_p_PrzelacznikStron_Lewy.ResumeLayout(false);
            Panel_p_PrzelacznikStron_Poprzednia.ResumeLayout(false);
            ((ISupportInitialize)PictureBox_PrzelacznikStron_PoprzedniaStrona).EndInit();
            Panel_p_PrzelacznikStron_Prawy.ResumeLayout(false);
            ((ISupportInitialize)PictureBox_PrzelacznikStron_PrzejdzDoKonca).EndInit();
            Panel_p_PrzelacznikStron_Nastepna.ResumeLayout(false);
            ((ISupportInitialize)PictureBox_PrzelacznikStron_NastepnaStrona).EndInit();
            Panel_p_PrzelacznikStron_Numer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
