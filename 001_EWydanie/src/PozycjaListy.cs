/*
 * Renders one product as a row in a list, showing its number and release date and styling the row
 * by state. The constructor only stores the product, the active flag and the selected product; all
 * text, colours and cursors are worked out in the Load handler, so these fields must be set before
 * the control is shown. Clicks and mouse enter/leave on the control or either label are routed to
 * shared handlers, which re-raise the public events with this control as sender.
 */
using EWydanieBaza.Entities;
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace EWydanie
{
    public partial class PozycjaListy : UserControl
    {

        /// <summary>
        /// Uzytwa do atumatycznego pobierania danych dla kontrolki oraz uaktualnienia zanaczenia
        /// </summary>
        public Produkt produkt;
        /// <summary>
        /// Produkt zaznaczony na liscie produktów
        /// </summary>
        public Produkt produktZaznaczony;
        /// <summary>
        /// Oznacza czy dany produkt moze byc aktualny np. prosta/speacjalna nie bedzie nigdy aktualna
        /// </summary>
        public bool aktywna;


        /// <summary>
        /// Each event is raised with this control as sender, whichever child was hit, so
        /// subscribers can read produkt from the sender.
        /// </summary>
        public event EventHandler OnClick;
        public event EventHandler OnMouseEnter;
        public event EventHandler OnMouseLeave;

        /// <param name="_produkt">
        /// Przekazanie produktu wykorzystywane jest do budowania kontrolki
        /// </param>
        /// <param name="_aktywna">
        /// Okresla czy pozycja listy jest aktywna
        /// </param>
        /// <param name="_produktZaznaczony">
        /// Produkt zaznaczony na liscie produktów
        /// </param>
        public PozycjaListy(Produkt _produkt, bool _aktywna, Produkt _produktZaznaczony)
        {
            // Creates the labels first; the fields assigned after it are only read later, in Load.
            InitializeComponent();

            this.produkt = _produkt;
            this.aktywna = _aktywna;
            this.produktZaznaczony = _produktZaznaczony;
        }

        private void labelNumer_Resize(object sender, EventArgs e)
        {
            // Keeps the row exactly as wide as the number label.
            this.Width = labelNumer.Width;
        }

        private void PozycjaListy_OnClick(object sender, EventArgs e)
        {
            if (OnClick != null)
            {
                OnClick(this, EventArgs.Empty);
            }
        }

        private void PozycjaListy_OnMouseEnter(object sender, EventArgs e)
        {
            // Hover colour; the leave handler puts back the Firebrick set in the designer.
            labelGodzinaZamkniecia.ForeColor = Color.Navy;

            if (OnMouseEnter != null)
            {
                OnMouseEnter(this, EventArgs.Empty);
            }
        }

        private void PozycjaListy_OnMouseLeave(object sender, EventArgs e)
        {
            labelGodzinaZamkniecia.ForeColor = Color.Firebrick;

            if (OnMouseLeave != null)
            {
                OnMouseLeave(this, EventArgs.Empty);
            }
        }

        private void PozycjaListy_Load(object sender, EventArgs e)
        {
            String numerOuto = "";

            // A child product is labelled by its parent's id; for example IdProduktRodzic 0 and
            // IdProdukt 20 gives 20 and takes this branch.
            int idProduktu = produkt.IdProduktRodzic != 0 ? produkt.IdProduktRodzic : produkt.IdProdukt;

            if (idProduktu == 20)
            {
                numerOuto = "GP";
                labelNumer.Text = numerOuto + " " + produkt.DataWydania.ToString("d", CultureInfo.CurrentCulture) + " " + produkt.DataWydania.ToString("dd-MM-yyyy");
            }
            else
            {
                // True only for group 3 or 4 with year and issue number matching the settings;
                // then the label's number and date come from the settings, not the product.
                bool ostatniGP = (produkt.Grupa == 3 || produkt.Grupa == 4)
                    && produkt.Rok == EWydanieUstawienia.Ustawienia.GP2017
                    && produkt.NumerWRoku == EWydanieUstawienia.Ustawienia.GPNumer;

                // With no positive NumerWRoku, only IdTyp 3 gets the bare "Nr." prefix; otherwise
                // the text starts with " / ".
                if (produkt.NumerWRoku > 0)
                {
                    if (ostatniGP)
                        numerOuto = "nr. " + EWydanieUstawienia.Ustawienia.NumerOstatniegoGP2017;
                    else
                        numerOuto = "nr. " + produkt.NumerWRoku;
                }
                else if (produkt.IdTyp == 3)
                {
                    numerOuto = "Nr.";
                }

                if (ostatniGP)
                    labelNumer.Text = numerOuto + " / " + EWydanieUstawienia.Ustawienia.DataOstatniegoGP2017;
                else
                    labelNumer.Text = numerOuto + " / " + produkt.DataWydania.ToString("d");
            }

            // Every branch clears the second label. Active rows keep their colour and get a hand
            // cursor; inactive rows turn gray, and keep the hand cursor only while DataWydania is
            // on or before the date from dataPokazPobierz for the group.
            if (aktywna)
            {
                labelGodzinaZamkniecia.Text = "";
                labelNumer.Cursor = Cursors.Hand;
                labelGodzinaZamkniecia.Cursor = Cursors.Hand;
            }
            else if (produkt.DataWydania <= Klasy.Mechanizmy.dataPokazPobierz(produkt.Grupa))
            {
                labelGodzinaZamkniecia.Text = "";
                labelNumer.ForeColor = Color.DarkGray;
                labelNumer.Cursor = Cursors.Hand;
                labelGodzinaZamkniecia.Cursor = Cursors.Hand;
            }
            else
            {
                labelGodzinaZamkniecia.Text = "";
                labelNumer.ForeColor = Color.DarkGray;
                labelNumer.Cursor = Cursors.Default;
                labelGodzinaZamkniecia.Cursor = Cursors.Default;
            }

            // Runs last so the selected row, matched by Id, overrides the styling above: Navy
            // text, hidden second label and a default cursor.
            if (produktZaznaczony.Id == produkt.Id)
            {
                labelNumer.ForeColor = Color.Navy;
                labelGodzinaZamkniecia.Visible = false;
                labelNumer.Cursor = Cursors.Default;
                labelGodzinaZamkniecia.Cursor = Cursors.Default;
            }
        }
    }
}
