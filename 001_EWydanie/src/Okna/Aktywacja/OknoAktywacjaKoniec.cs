/*
 * Windows Forms dialog that tells the user the application's activation is nearing its end or has
 * ended. The constructor stores a mode, a day count and activation info. On load, the mode picks
 * the message text, and may set a flag through ObslugaRejestru. On closing, the checkbox state is
 * passed to ObslugaRejestru in every mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EWydanie.Properties;
using System.Globalization;
using EWydanie.Rejestr;

namespace EWydanie.Okna.Aktywacja
{
    public class OknoAktywacjaKoniec : Form
    {
        private EWydanieTypyWyliczeniowe.TrybOknoAktywacjaKoniec tryb;
        private int ileDni;
        private EWydanie.AktywacjaWebService.AktywacjaAplikacjiInfo aktywacjaInfo;
        private IContainer components = null;
        private CheckBox checkpokazKomunikatOAktualizacjach;
        private Button buttonOk;
        private Label labelTekst;

        /// <summary>
        /// Leaves tryb, ileDni and aktywacjaInfo at their default values, so Load acts on whichever
        /// enum member equals the default.
        /// </summary>
        public OknoAktywacjaKoniec()
        {
            InitializeComponent();
        }

        public OknoAktywacjaKoniec(EWydanieTypyWyliczeniowe.TrybOknoAktywacjaKoniec tryb, int ileDni, EWydanie.AktywacjaWebService.AktywacjaAplikacjiInfo aktywacjaInfo)
        {
            InitializeComponent();
            this.Icon = EWydanie.Properties.Resources.AppIcon;
            this.ileDni = ileDni;
            this.aktywacjaInfo = aktywacjaInfo;
            this.tryb = tryb;
        }

        private void OknoAktywacjaKoniec_Load(object sender, EventArgs e)
        {
            // Informacja and any unlisted mode close the window at once, before any text is set.
            switch (this.tryb)
            {
                case EWydanieTypyWyliczeniowe.TrybOknoAktywacjaKoniec.Informacja:
                    this.Close();
                    return;
                case EWydanieTypyWyliczeniowe.TrybOknoAktywacjaKoniec.Aktywacja:
                    this.labelTekst.Text = EWydanie.Teksty.Informacje.Aktywacja.InformacjaAktywacjaZblizajacySieKoniec(this.ileDni);
                    // Only this case sets the flag; the expired-licence case shows the same
                    // day-count text without setting it.
                    ObslugaRejestru.AktywacjaBylPierwszyKomunikatZblizajacySieKoniecAktywacji = true;
                    break;
                case EWydanieTypyWyliczeniowe.TrybOknoAktywacjaKoniec.AktywacjaZWygasnietejLicencji:
                    this.labelTekst.Text = EWydanie.Teksty.Informacje.Aktywacja.InformacjaAktywacjaZblizajacySieKoniec(this.ileDni);
                    this.checkpokazKomunikatOAktualizacjach.Visible = true;
                    break;
                case EWydanieTypyWyliczeniowe.TrybOknoAktywacjaKoniec.AktywacjaKoniec:
                    // The end date is formatted with FormatDatyInny in the current culture and
                    // inserted into the message via String.Format.
                    this.labelTekst.Text = String.Format(EWydanie.Teksty.Informacje.Aktywacja.InformacjaAktywacjaKoniec, this.aktywacjaInfo.DataDo.ToString(EWydanie.Teksty.Informacje.Inne.FormatDatyInny, CultureInfo.CurrentCulture));
                    this.checkpokazKomunikatOAktualizacjach.Visible = true;
                    break;
                default:
                    this.Close();
                    break;
            }
        }

        /// <summary>
        /// Runs for every close, including the OK button. The checkbox starts unchecked, so a user
        /// who never ticks it stores false.
        /// </summary>
        private void OknoAktywacjaKoniec_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.checkpokazKomunikatOAktualizacjach.Checked == true)
                ObslugaRejestru.UstawPokazujProgramaAktualizujacego(true);
            else
                ObslugaRejestru.UstawPokazujProgramaAktualizujacego(false);
        }

        /// <summary>
        /// Goes through FormClosing, which saves the checkbox choice.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.checkpokazKomunikatOAktualizacjach = new System.Windows.Forms.CheckBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.labelTekst = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // checkpokazKomunikatOAktualizacjach
            // 
            this.checkpokazKomunikatOAktualizacjach.AutoSize = true;
            this.checkpokazKomunikatOAktualizacjach.Location = new System.Drawing.Point(12, 119);
            this.checkpokazKomunikatOAktualizacjach.Name = "checkpokazKomunikatOAktualizacjach";
            this.checkpokazKomunikatOAktualizacjach.Size = new System.Drawing.Size(111, 17);
            this.checkpokazKomunikatOAktualizacjach.TabIndex = 0;
            this.checkpokazKomunikatOAktualizacjach.Text = "Pokazuj komunikat";
            this.checkpokazKomunikatOAktualizacjach.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(314, 118);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // labelTekst
            // 
            this.labelTekst.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelTekst.Location = new System.Drawing.Point(12, 13);
            this.labelTekst.Name = "labelTekst";
            this.labelTekst.Size = new System.Drawing.Size(377, 84);
            this.labelTekst.TabIndex = 2;
            this.labelTekst.Text = "Tekst";
            // 
            // OknoAktywacjaKoniec
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(405, 146);
            this.Controls.Add(this.labelTekst);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.checkpokazKomunikatOAktualizacjach);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "OknoAktywacjaKoniec";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Aktywacja";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OknoAktywacjaKoniec_FormClosing);
            this.Load += new System.EventHandler(this.OknoAktywacjaKoniec_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
