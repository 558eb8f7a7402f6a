/*
 * Drives a fixed-size dialog that checks for a newer application version, downloads the installer
 * on request and then runs it. The constructor hands the form to an AktualizacjaAplikacji
 * instance, and loading the form starts the version check. OnCheckForUpdateFinished takes the
 * check result and shows the update button only when a newer version was reported. That button
 * starts the download, whose result OnDownloadInstallerinished takes before swapping in the
 * install button, which runs the file and closes both this dialog and the main window.
 */
using System;
using System.Windows.Forms;
using EWydanie.Rejestr;
using MyInfoDialog;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using EWydanie.Aktualizacja;

namespace EWydanie.Okna
{
    public class OknoAktualizacjaAplikacji : Form, IDisposable
    {
        AktualizacjaAplikacji autoUpdater;
        /// <summary>
        /// Result of the last version check, passed unchanged to the download call when the update
        /// button is clicked.
        /// </summary>
        AktualizacjaInfo appVersionInfo;
        /// <summary>
        /// Download result; read by the install button, which only becomes visible after a download
        /// without error.
        /// </summary>
        InstallerInfo installerInfo;
        OknoGlowne okno;

        private System.ComponentModel.IContainer components;
        private Button buttonClose;
        private CheckBox checkAutomatically;
        private Button buttonAktualizacji;
        private Label labelInformacja;
        private Label labelVersion;
        private Button buttonInstall;

        public OknoAktualizacjaAplikacji(OknoGlowne _oknoGlowne) 
        {
            InitializeComponent();
            autoUpdater = new AktualizacjaAplikacji(this);
            Icon = Properties.Resources.AppIcon;
            okno = _oknoGlowne;
            // Set after InitializeComponent because the checkbox exists only then; if the stored
            // value is true, the change raises CheckedChanged, which writes the same value back.
            checkAutomatically.Checked = ObslugaRejestru.CzySprawdzacAutomatyczniePoUruchomieniu();
        }

        private void aktualizacjaAplikacji_Load(object sender, EventArgs e)
        {
            labelInformacja.Text = Teksty.Informacje.Aktualizacja.InformacjaAktualizacjaTrwaSprawdzanieDostepnychAktualizacji;
            // Empty info so appVersionInfo is not null while the check is still running.
            appVersionInfo = new AktualizacjaInfo();
            autoUpdater.SprawdzDostepnaWersje();
        }

        void IDisposable.Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void OnCheckForUpdateFinished(AktualizacjaInfo versionInfo)
        {
            appVersionInfo = versionInfo;

            // A null result means the check produced nothing, so the generic failure text is shown
            // and no button is revealed.
            if (versionInfo == null)
            {
                labelInformacja.Text = Teksty.Bledy.Aktualizacja.BladAktualizacjaSprawdzanieDostepnychAktualizacji;
                return;
            }

            if (versionInfo.JestBlad)
            {
                labelInformacja.Text = versionInfo.Blad;
            }
            else if (string.IsNullOrEmpty(versionInfo.Sciezka.Trim()) || versionInfo.NumerWersji == null)
            {
                // Reached when Sciezka is empty or only whitespace, or when no version number came
                // back; Sciezka must be non-null because Trim is called on it directly.
                labelInformacja.Text = Teksty.Bledy.Aktualizacja.BladAktualizacjaSprawdzanieDostepnychAktualizacji;
            }
            else
            {
                // A CompareTo result of zero or less means the reported version equals or is older
                // than the running one, so an equal version gives 0 and the up-to-date message;
                // only a positive result reaches the update button.
                if (versionInfo.NumerWersji.CompareTo(AktualizacjaAplikacji.AktualnaWersja) <= 0)
                {
                    labelInformacja.Text = String.Format(Teksty.Informacje.Aktualizacja.InformacjaAktualizacjaMaszNajnowszaWersje, AktualizacjaAplikacji.AktualnaWersja.ToString());
                    return;
                }

                labelInformacja.Text = Teksty.Informacje.Aktualizacja.InformacjaAktualizacjaJestNowaWersja;

                labelVersion.Visible = true;
                labelVersion.Text = versionInfo.NumerWersji.ToString();
                buttonAktualizacji.Visible = true;
            }
        }

        public void OnDownloadInstallerinished(InstallerInfo info)
        {
            labelVersion.Text = string.Empty;
            labelVersion.Visible = false;
            installerInfo = info;

            // On error the update button stays hidden, so the user can only close the dialog.
            if (info.Error)
            {
                labelInformacja.Text = Teksty.Bledy.Aktualizacja.BladAktualizacjaPobieranieAktualizacji;                
            }
            else
            {
                try
                {
                    labelInformacja.Text = Teksty.Informacje.Aktualizacja.InformacjaAktualizacjaZakonczonePobieranie;
                    labelVersion.Text = string.Empty;
                    labelVersion.Visible = false;
                    buttonAktualizacji.Visible = false;
                    buttonInstall.Visible = true;
                }
                catch (Exception)
                {
                    // If updating the controls throws, the failure text is shown and the
                    // downloaded file is deleted, ignoring any error from the delete.
                    labelInformacja.Text = Teksty.Bledy.Aktualizacja.BladAktualizacjaUruchamianieInstalatora;
                    try
                    {
                        File.Delete(info.Sciezka);
                    }
                    catch { }
                }
            }
        }

        private void checkAutomatically_CheckedChanged(object sender, EventArgs e)
        {
            ObslugaRejestru.UstawCzySprawdzacAutomatyczniePoUruchomieniu(checkAutomatically.Checked);
        }

        private void buttonCloseAfterInstall_Click(object sender, EventArgs e)
        {
            // An empty path leaves nothing to run, so the dialog stays open.
            if (string.IsNullOrEmpty(installerInfo.Sciezka))
            {
                return;
            }
            Process.Start(installerInfo.Sciezka);
            DialogResult = DialogResult.OK;
            Close();
            // The flag is set on the main window before its Close call so that its closing code
            // can read it.
            okno.niePytajPrzyZamykaniuOkna = true;
            okno.Close();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Cancel tells the caller that no installer was started.
            DialogResult = DialogResult.Cancel;
            Close();
            autoUpdater.StopThread();
        }

        void ZapiszRejestrDyskretnie(bool value)
        {
            try
            {
                // Any exception from the registry write is shown in an error dialog instead of
                // propagating.
                ObslugaRejestru.UstawCzySprawdzacAutomatyczniePoUruchomieniu(value);
            }
            catch (Exception ex)
            {
                MyError.Pokaz(Teksty.Bledy.Aktualizacja.BladAktualizacjaZapisAutoSprawdzanie, ex.Message, MyInfoDialog.Teksty.NapisyOk.ZamknijOkno);
            }
        }

        void buttonAktualizacji_Click(object sender, EventArgs e)
        {
            labelInformacja.Text = Teksty.Informacje.Aktualizacja.InformacjaTrwaPobieranieAktualizacji;
            buttonAktualizacji.Visible = false;
            autoUpdater.PobieranieAktualizacji(appVersionInfo);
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
        /// Creates and places the controls with empty texts; the update and install buttons sit at
        /// almost the same spot and both start hidden, so the callbacks show one in place of the
        /// other.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonClose = new Button();
            this.checkAutomatically = new CheckBox();
            this.buttonAktualizacji = new Button();
            this.labelInformacja = new Label();
            this.labelVersion = new Label();
            this.buttonInstall = new Button();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new Point(278, 156);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(75, 23);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = "";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            // 
            // checkAutomatically
            // 
            this.checkAutomatically.Location = new Point(24, 149);
            this.checkAutomatically.Name = "checkAutomatically";
            this.checkAutomatically.Size = new Size(208, 35);
            this.checkAutomatically.TabIndex = 1;
            this.checkAutomatically.Text = "";
            this.checkAutomatically.UseVisualStyleBackColor = true;
            this.checkAutomatically.CheckedChanged += new EventHandler(this.checkAutomatically_CheckedChanged);
            // 
            // buttonAktualizacji
            // 
            this.buttonAktualizacji.Location = new Point(153, 102);
            this.buttonAktualizacji.Name = "buttonAktualizacji";
            this.buttonAktualizacji.Size = new Size(75, 23);
            this.buttonAktualizacji.TabIndex = 2;
            this.buttonAktualizacji.Text = "";
            this.buttonAktualizacji.UseVisualStyleBackColor = true;
            this.buttonAktualizacji.Visible = false;
            this.buttonAktualizacji.Click += new EventHandler(this.buttonAktualizacji_Click);
            // 
            // labelInformacja
            // 
            this.labelInformacja.Location = new Point(4, 9);
            this.labelInformacja.Name = "labelInformacja";
            this.labelInformacja.Size = new Size(372, 47);
            this.labelInformacja.TabIndex = 3;
            this.labelInformacja.Text = "labelInformacja";
            this.labelInformacja.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelVersion
            // 
            this.labelVersion.Font = new Font(this.Font.FontFamily, 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.labelVersion.Location = new Point(1, 59);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new Size(375, 23);
            this.labelVersion.TabIndex = 4;
            this.labelVersion.Text = "labelVersion";
            this.labelVersion.TextAlign = ContentAlignment.MiddleCenter;
            this.labelVersion.Visible = false;
            // 
            // buttonInstall
            // 
            this.buttonInstall.Location = new Point(153, 101);
            this.buttonInstall.Name = "buttonInstall";
            this.buttonInstall.Size = new Size(75, 23);
            this.buttonInstall.TabIndex = 5;
            this.buttonInstall.Text = "";
            this.buttonInstall.UseVisualStyleBackColor = true;
            this.buttonInstall.Visible = false;
            this.buttonInstall.Click += new EventHandler(this.buttonCloseAfterInstall_Click);
            // 
            // OknoAktualizacjaAplikacji
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(377, 195);
            this.Controls.Add(this.buttonInstall);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelInformacja);
            this.Controls.Add(this.buttonAktualizacji);
            this.Controls.Add(this.checkAutomatically);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OknoAktualizacjaAplikacji";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "";
            this.Load += new EventHandler(this.aktualizacjaAplikacji_Load);
            this.ResumeLayout(false);
        }
    }
}
