/*
 * Shows a small borderless wait dialog that, once visible, refreshes product records on a
 * background thread and then closes itself. The caller sets TrybAktualizacji, IdProduktRodzic and
 * Rok before showing it. The worker fetches a product list from the web service for the chosen
 * mode and copies the stored download status onto each item. Each item is then updated, or saved
 * when the update fails or there is no stored copy. Only when every save succeeds is the finished
 * refresh recorded on the main window. The close is always marshalled back to the UI thread.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using EWydanie.EWydanieWebService;
using EWydanie.EWydanieWs;
using EWydanieBaza.Entities;
using EWydanieTypyWyliczeniowe;
using Klasy;
using MyInfoDialog;
using ObrysowywanieKontrolkiProject.Entities;
using EWydanie.Properties;

#endregion

namespace EWydanie.Okna
{
    public class OknoInicjalizacjaPublikacji : Form
    {
        /// <summary>
        /// Receives the record of a finished refresh, written from the worker thread.
        /// </summary>
        private OknoGlowne _oknoGlowne;

        private System.ComponentModel.IContainer components;
        private Label labelKomunikat;
        private Panel panelGlowny;
        private Panel panelWewnetrzny;
        private PictureBox pictureBoxOczekiwanie;

        public OknoInicjalizacjaPublikacji(OknoGlowne oknoGlowne)
        {
            _oknoGlowne = oknoGlowne;
            InitializeComponent();
        }

        /// <summary>
        /// Read on the worker thread after the form is shown, so it must be set before showing.
        /// </summary>
        public TrybAktualizacjiOkladek TrybAktualizacji { get; set; }

        public int IdProduktRodzic { get; set; }

        public int Rok { get; set; }

        /// <summary>
        /// A mode other than the two handled leaves publikacje null, so nothing is saved and
        /// nothing is recorded.
        /// </summary>
        private void AktualizujOkladki(TrybAktualizacjiOkladek tryb)
        {
            try
            {
                var wszystkoPoprawnie = true;
                EWydanieWebService.Produkt[] publikacje = null;
                switch (tryb)
                {
                    case TrybAktualizacjiOkladek.InicjalizacjaPublikacji:
                        publikacje = EWydanieWs.EWydanieWs.PobierzListeOkladekZWs(IdProduktRodzic, Rok);
                        break;
                    case TrybAktualizacjiOkladek.InicjalizacjaRoczniki:
                        publikacje = EWydanieWs.EWydanieWs.PobierzListeNajnowszychOkladekZWs(Rok);
                        break;
                }

                // A null or empty list skips the loop but still reaches the recording step below.
                if (publikacje != null && publikacje.Any())
                {
                    foreach (var publikacja in publikacje)
                    {
                        // DateTime.Parse throws on an unparseable date, which jumps to the catch
                        // and skips both the remaining items and the recording step.
                        var produkt = new EWydanieBaza.Entities.Produkt(publikacja.Indeks, publikacja.IdProdukt,
                            publikacja.Nazwa, publikacja.NazwaSkrocona, publikacja.IloscWRoku, publikacja.Miniatura,
                            publikacja.MiniaturaNieaktywna, publikacja.Grupa, publikacja.PrzedrostekDopelniacza,
                            publikacja.IdProduktRodzic, publikacja.Rok, publikacja.NumerWRoku,
                            publikacja.NumerCalkowity, DateTime.Parse(publikacja.DataWydania), publikacja.IloscStron,
                            (List<EWydanieBaza.Entities.Produkt>) null, publikacja.StatusPobrania,
                            publikacja.PublikacjaDarmowa, publikacja.PobieranaZDodatkami, publikacja.Sciezka,
                            publikacja.IdTyp, publikacja.NazwaGrupy, (List<Artykul>) null,
                            (List<ObrysowanyObrazek>) null, (string) null);

                        var produktZBazy = EWydanieBaza.Entities.Produkt.PobierzProduktZBazy(produkt.Id);
                        var ws = new EWydanieWs.EWydanieWs();
                        if (produktZBazy != null)
                        {
                            // Carries over the stored download status so the refresh does not
                            // reset it.
                            produkt.StatusPobrania = produktZBazy.StatusPobrania;
                            if (ws.AktualizujProdukt(produkt))
                            {
                                continue;
                            }
                        }

                        // A failed save clears the flag, but the loop still continues with the
                        // remaining items.
                        if (!ws.ZapiszProdukt(produkt))
                        {
                            wszystkoPoprawnie = false;
                        }
                    }
                }

                // One failed save is enough to leave the refresh unrecorded on the main window.
                if (!wszystkoPoprawnie)
                {
                    return;
                }

                if (tryb == TrybAktualizacjiOkladek.InicjalizacjaPublikacji)
                {
                    // The pair is recorded only when both values are positive.
                    if (Rok > 0 && IdProduktRodzic > 0)
                    {
                        var idx = new IdProduktRodzicRok(IdProduktRodzic, Rok);
                        _oknoGlowne.DodajAktualizacjeOkladki(idx);
                    }
                }
                else if (tryb == TrybAktualizacjiOkladek.InicjalizacjaRoczniki && Rok > 0)
                {
                    // The membership check keeps each year in the list at most once.
                    if (!_oknoGlowne.ListaAktualizacjiOkladekMax.Contains(Rok))
                    {
                        _oknoGlowne.ListaAktualizacjiOkladekMax.Add(Rok);
                    }
                }
            }
            catch (Exception e)
            {
                // The message is shown from the worker thread, and the dialog still closes
                // afterwards.
                MyInfoDialog.MyError.Pokaz(e.Message);
            }
        }

        private void Okna_Shown(object sender, EventArgs e)
        {
            // Started from Shown so the wait image is visible first; as a background thread it
            // does not keep the process alive.
            var oBgwAktualizacjaOkladek = new Thread(ZaktualizujOkladkiVwatku)
            {
                IsBackground = true
            };
            oBgwAktualizacjaOkladek.Start();
        }

        private void ZaktualizujOkladkiVwatku()
        {
            AktualizujOkladkiIZamknij(TrybAktualizacji);
        }

        private void AktualizujOkladkiIZamknij(TrybAktualizacjiOkladek tryb)
        {
            AktualizujOkladki(tryb);
            // Runs whether or not the refresh succeeded.
            ZamknijTothread(this);
        }

        private void ZamknijTothread(Form c)
        {
            // Close must run on the UI thread, so the call re-enters itself through Invoke; on the
            // UI thread InvokeRequired is false and Close runs.
            if (c.InvokeRequired)
            {
                this.Invoke(new Action<Form>(ZamknijTothread), new object[] {c});
                return;
            }
            c.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires Shown to Okna_Shown, which is what starts the work.
        /// </summary>
        private void InitializeComponent()
        {
            labelKomunikat = new Label();
            panelGlowny = new Panel();
            panelWewnetrzny = new Panel();
            pictureBoxOczekiwanie = new PictureBox();
            panelGlowny.SuspendLayout();
            panelWewnetrzny.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) pictureBoxOczekiwanie).BeginInit();
            SuspendLayout();
            //
            // labelKomunikat
            //
            labelKomunikat.AutoSize = true;
            labelKomunikat.Font = new Font(FontFamily.GenericSansSerif, 9.75f, FontStyle.Bold, GraphicsUnit.Point, 238);
            labelKomunikat.ForeColor = SystemColors.ControlDarkDark;
            labelKomunikat.Location = new Point(5, 55);
            labelKomunikat.Name = "labelKomunikat";
            labelKomunikat.Size = new Size(302, 16);
            labelKomunikat.TabIndex = 0;
            labelKomunikat.Text = "";
            //
            // panelGlowny
            //
            panelGlowny.BackColor = SystemColors.ControlDark;
            panelGlowny.Controls.Add(panelWewnetrzny);
            panelGlowny.Dock = DockStyle.Fill;
            panelGlowny.Location = new Point(0, 0);
            panelGlowny.Name = "panelGlowny";
            panelGlowny.Size = new Size(320, 91);
            panelGlowny.TabIndex = 1;
            //
            // panelWewnetrzny
            //
            panelWewnetrzny.BackColor = SystemColors.ButtonHighlight;
            panelWewnetrzny.Controls.Add(pictureBoxOczekiwanie);
            panelWewnetrzny.Controls.Add(labelKomunikat);
            panelWewnetrzny.Location = new Point(3, 3);
            panelWewnetrzny.Name = "panelWewnetrzny";
            panelWewnetrzny.Size = new Size(314, 85);
            panelWewnetrzny.TabIndex = 1;
            //
            // pictureBoxOczekiwanie
            //
            pictureBoxOczekiwanie.Image = Resources.wait;
            pictureBoxOczekiwanie.Location = new Point(140, 13);
            pictureBoxOczekiwanie.Name = "pictureBoxOczekiwanie";
            pictureBoxOczekiwanie.Size = new Size(34, 33);
            pictureBoxOczekiwanie.TabIndex = 1;
            pictureBoxOczekiwanie.TabStop = false;
            //
            // OknoInicjalizacjaPublikacji
            //
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(320, 91);
            Controls.Add(panelGlowny);
            FormBorderStyle = FormBorderStyle.None;
            Name = "OknoInicjalizacjaPublikacji";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "";
            Shown += Okna_Shown;
            panelGlowny.ResumeLayout(false);
            panelWewnetrzny.ResumeLayout(false);
            panelWewnetrzny.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) pictureBoxOczekiwanie).EndInit();
            ResumeLayout(false);
        }
    }
}
