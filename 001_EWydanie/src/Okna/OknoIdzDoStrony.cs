using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EWydanieBaza.Entities;
using EWydanieUstawienia;
using MyInfoDialog;

namespace EWydanie.Okna
{
    /// <summary>
    /// Okno, w którym można wpisać odwołanie do strony, aby przejść do tej strony (w oknie ewydania lub ePodręcznika)
    /// </summary>
    public class OknoIdzDoStrony : Form
    {
        //produkt, przypisany do tego okna
        private Produkt produkt;

        //zmienne różnych okien
        private OknoKsiazka aktywneOknoKsiazki;
        private OknoStrona aktywneOknoPojedynczejStrony;
        /// <summary>
        /// Stays 0 when the parameterless constructor is used, which skips the preselection in
        /// File_Load.
        /// </summary>
        private int aktualnaStrona;
        
        /// <summary>
        /// Inicjalizuje nowe okno, w którym można będzie przejść do wybranej strony
        /// </summary>
        /// <param name="_produkt">Produkt, który musi zostać przekazany z wywołującego okna</param>
        /// <param name="_aktywneOkno">Aktywne okno książki (czyli takie, z którego wywołano dialog o przejście na daną stronę)</param>
        /// <param name="_stronaZaznaczona">AKTUALNA! zaznaczona strona</param>
        public OknoIdzDoStrony(Produkt _produkt, OknoKsiazka _aktywneOkno, int _stronaZaznaczona)
        {
            InitializeComponent();

            //zakładamy, że to jest okno KsiazkaForm
            this.produkt = _produkt;
            this.aktualnaStrona=_stronaZaznaczona;
            this.aktywneOknoKsiazki = _aktywneOkno;
            this.Icon = Properties.Resources.AppIcon;
        }

        /// <summary>
        /// Tworzy nowe okno, w którym, będzie można podać wybraną stronę
        /// </summary>
        /// <param name="_produkt">Produkt</param>
        /// <param name="_aktywneOkno">Aktywne okno</param>
        /// <param name="_stronaZaznaczona">Zaznaczona strona</param>
        public OknoIdzDoStrony(Produkt _produkt, OknoStrona _aktywneOkno, int _stronaZaznaczona)
        {
            InitializeComponent();

            this.Icon = Properties.Resources.AppIcon;
            this.aktualnaStrona = _stronaZaznaczona;
            //zakładamy, że to jest okno StronaForm
            this.produkt = _produkt;
            this.aktywneOknoPojedynczejStrony = _aktywneOkno;
        }

        /// <summary>
        /// Tworzy niezdefiniowane okno w którym można podać numer strony do odwiedzenia
        /// </summary>
        public OknoIdzDoStrony()
        {
            InitializeComponent();
            this.Icon = Properties.Resources.AppIcon;
        }

        #region Obsługa zdarzeń okna

        /// <summary>
        /// Runs on Load, after the constructor has set produkt and aktualnaStrona, so the page list
        /// reflects the passed product.
        /// </summary>
        private void File_Load( object sender, EventArgs e )
        { 
            this.Text = EWydanieUstawienia.Ustawienia.NazwaProgramu;

            //ewentualne dodanie stron do listy i podpowiadacza
            if ( produkt != null )
            {
                int strona;

                // Pages are numbered from 1; with IloscStron of 0 or less, neither the list nor
                // the suggestions receive entries.
                for ( strona = 1; strona <= produkt.IloscStron; strona++ )
                {
                    comboStrona.Items.Add( strona );

                    //... bezpośrednie odwołanie do autopodpowiadacza w comboboxie
                    comboStrona.AutoCompleteCustomSource.Add( strona.ToString() );
                }

                //zaznaczenie bieżącej strony
                if ( aktualnaStrona > 0 )
                {

                    // The list holds boxed ints 1..IloscStron, so assigning an int matches an
                    // existing item; a value above IloscStron matches nothing and leaves the
                    // selection unchanged.
                    comboStrona.SelectedItem = aktualnaStrona;
                }
            }
        }

        private System.Windows.Forms.Button buttonIdz;
        private void buttonIdz_Click( object sender,
                                                 EventArgs e )
        {
            RobIdzDoStrony();
        }

        /// <summary>
        /// Metoda, przechodząca do wybranej strony
        /// </summary>
        private void RobIdzDoStrony()
        {
            int strona;

            int wpisanoStroneZakresowa;

            // A typed '.' makes int.TryParse fail, so "12.5" or "3." ends in the same error as
            // non-numeric text.
            if ( int.TryParse( comboStrona.Text.Trim(),
                               out wpisanoStroneZakresowa ) )
            {
                // The range check reads produkt.IloscStron; the parameterless constructor leaves
                // produkt null, and then, as in File_Load, no page is in range.
                if ( produkt == null || wpisanoStroneZakresowa <= 0 || wpisanoStroneZakresowa > produkt.IloscStron )
                {
                    MyError.Pokaz( EWydanieUstawienia.Ustawienia.NazwaProgramu,
                                   "Nie podano prawidłowej strony do odwiedzania" );

                    // The dialog stays open after the error so the user can correct the number.
                    return;
                }

                strona = wpisanoStroneZakresowa;

            }
            else
            {
                MyError.Pokaz( EWydanieUstawienia.Ustawienia.NazwaProgramu,
                               "Nie podano prawidłowej strony do odwiedzania" );

                return;
            }

            // At most one of the two target windows is set by each constructor; the book view is
            // tried first, and with neither set the dialog closes without moving.
            if ( aktywneOknoKsiazki != null )
            {
                //przejście na daną stronę w widoku książki
                aktywneOknoKsiazki.PrzejdzDoStrony( strona );
            }
            else if ( aktywneOknoPojedynczejStrony != null )
            {
                //przejście na daną stronę w oknie pojedynczej strony
                aktywneOknoPojedynczejStrony.PrzejdzDoStrony( strona );
            }

            //zamknięcie okna
            Close();
        }

        /// <summary>
        /// Zdarzenie wciśnięcia klawisza z niedozwolonym znakiem - w tym przypadku podania innego znaku niż cyfry lub symbolu dziesiętnego
        /// </summary>
        private void comboStrona_KeyPress( object sender,
                                           KeyPressEventArgs e )
        {
            //specjalna obsługa separatora w ten sposób, żeby nie można było podać go dwukrotnie
            if ( e.KeyChar == '.' && ( sender as Control ).Text.IndexOf( '.' ) > -1 )
            {
                // The key is rejected only when the text already contains a '.', so at most one
                // separator can be typed; pasted text is not filtered here.
                e.Handled = true;
                return;
            }

            //blokowanie znaków innych niż nr stron i separatora dziesiętnego
            if ( !char.IsControl( e.KeyChar ) && !char.IsDigit( e.KeyChar ) && ( e.KeyChar != '.' ) )
            { //anulowanie niedozwolonego znaku

                // Control characters such as Backspace pass through so the field stays editable.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Zdarzenie wciśnięcia klawisza w polu numeru strony (np. anulacja tego okna po wciśnięciu ESC-u)
        /// </summary>
        private void comboStrona_KeyDown( object sender,
                                         KeyEventArgs e )
        {
            // Escape closes without validating or moving; Return runs the same path as the button.
            if ( e.KeyCode == Keys.Escape )
            {
                this.Close();
            }
            else if ( e.KeyCode == Keys.Return )
            {
                //próba przejścia do wybranej strony
                RobIdzDoStrony();
            }
        }

        private System.Windows.Forms.Label labelStrona;
        #endregion

        #region Obsługa kontrolek

        private System.ComponentModel.IContainer components;
        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private System.Windows.Forms.ComboBox comboStrona;
        private void InitializeComponent()
        {
            this.labelStrona = new System.Windows.Forms.Label();
            this.comboStrona = new System.Windows.Forms.ComboBox();
            this.buttonIdz = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // comboStrona
            //
            this.comboStrona.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboStrona.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.comboStrona.FormattingEnabled = true;
            this.comboStrona.Location = new System.Drawing.Point(153, 31);
            this.comboStrona.Name = "comboStrona";
            this.comboStrona.Size = new System.Drawing.Size(46, 21);
            this.comboStrona.TabIndex = 0;

            this.comboStrona.KeyDown += new System.Windows.Forms.KeyEventHandler(comboStrona_KeyDown);
            this.comboStrona.KeyPress += new System.Windows.Forms.KeyPressEventHandler(comboStrona_KeyPress);
            //
            // labelStrona
            //
            this.labelStrona.AutoSize = true;
            this.labelStrona.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelStrona.Location = new System.Drawing.Point(13, 34);
            this.labelStrona.Name = "labelStrona";
            this.labelStrona.Size = new System.Drawing.Size(131, 16);
            this.labelStrona.TabIndex = 1;
            this.labelStrona.Text = "Przejdź do strony numer:";
            //
            // buttonIdz
            //
            this.buttonIdz.Location = new System.Drawing.Point(206, 30);
            this.buttonIdz.Name = "buttonIdz";
            this.buttonIdz.Size = new System.Drawing.Size(58, 23);
            this.buttonIdz.TabIndex = 2;
            this.buttonIdz.Text = "Idź";

            this.buttonIdz.UseVisualStyleBackColor = true;
            this.buttonIdz.Click += new System.EventHandler(buttonIdz_Click);
            //
            // OknoIdzDoStrony
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(276, 89);
            this.Controls.Add(this.buttonIdz);
            this.Controls.Add(this.labelStrona);
            this.Controls.Add(this.comboStrona);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OknoIdzDoStrony";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Przejdź do strony numer:";

            this.Load += new EventHandler(File_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
