/*
 * Lets the user move the publication folder to a new location and saves that choice in the user
 * configuration. On confirm, Zapisz reads the current location from the configuration file.
 * SprawdzMozliwoscKopiowania then checks the typed target path against a pattern and checks that
 * its drive has room for everything in the current folder. If the location changed and the target
 * is missing or empty, WszyskoPoprawnieSkopiowane runs a modal copy dialog and deletes whichever
 * copy is no longer needed. Only after a successful copy is the configuration written as XML and
 * the main window asked to restart the application and close.
 */
using EWydanie.Konfiguracja;
using EWydanieUstawienia;
using Klasy;
using MyInfoDialog;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TekstyProject;
using Bledy = TekstyProject.Bledy;

namespace EWydanie.Okna
{
    public class OknoOpcje : Form
    {
        /// <summary>
        /// Main window used after a successful change to restart the application; when it is null,
        /// a changed location is never written to the configuration.
        /// </summary>
        private OknoGlowne oknoGlowne;
        private IContainer components;
        private Button btnAnuluj;
        private Button btnZatwierdz;
        private Label label1;
        private Button btnWybierzKatalog;
        private TextBox tbKatalogPublikacji;
        private GroupBox groupBox1;

        public OknoOpcje(OknoGlowne _oknoGlowne)
        {
            this.InitializeComponent();
            this.oknoGlowne = _oknoGlowne;
            this.Icon = Properties.Resources.AppIcon;
        }

        private void btnZatwierdz_Click(object sender, EventArgs e)
        {
            this.Zapisz();
        }

        /// <summary>
        /// Starts from true, and each failed check sets false and shows its own message. Both
        /// checks run even after the pattern fails, so the user can see two messages. Example: a 3
        /// GB source folder and 2 GB free on the target drive gives false.
        /// </summary>
        private bool SprawdzMozliwoscKopiowania(string katalogZrodlowy, string katalogDocelowy)
        {
            bool flag = true;
            if (!new Regex("WZORZEC_SCIEZKI").IsMatch(katalogDocelowy))
            {
                flag = false;
                MyError.Pokaz(Bledy.Inne.TytulSciezkaKopiowaniaMusiBycOstatniScieznia);
            }
            try
            {
                long freeSpaceNaDysku;
                // An empty or relative path has no root, so GetPathRoot or the DriveInfo
                // constructor throws ArgumentException, which is shown below as a bad path.
                string pathRoot = Path.GetPathRoot(katalogDocelowy);
                DriveInfo driveInfo = new DriveInfo(pathRoot);
                freeSpaceNaDysku = (long)0;
                if (driveInfo == null)
                {
                    flag = false;
                    MyError.Pokaz(Bledy.Inne.TytulSciezkaKopiowaniaMusiBycOstatniScieznia);
                }
                else
                {
                    freeSpaceNaDysku = driveInfo.AvailableFreeSpace;
                    // Recursive byte total of every file under the current publication folder,
                    // compared with the space the drive reports as available to the current user.
                    long pozostaloMiejscaNaDysku = OknoOpcje.GetDirectorySize(katalogZrodlowy);
                    if (pozostaloMiejscaNaDysku > freeSpaceNaDysku)
                    {
                        flag = false;
                        MyError.Pokaz(string.Concat(Bledy.Publikacja.BrakMiejscaNaDysku, pathRoot));
                    }
                }
            }
            catch (IOException oException1)
            {
                IOException oException = oException1;
                MyError.Pokaz(Bledy.Inne.BladSprawdzeniaWyboruKataloguNaPrzestrzenDyskowa, oException.Message, Teksty.NapisyOk.ZamknijAplikacje);
                flag = false;
            }
            catch (ArgumentException)
            {
                flag = false;
                MyError.Pokaz(Bledy.Inne.TytulSciezkaKopiowaniaMusiBycOstatniScieznia);
            }
            return flag;
        }

        /// <summary>
        /// Sums the file lengths in the folder and adds the totals of its subfolders by recursion;
        /// a folder that does not exist counts as 0. Example: files of 10 and 20 bytes plus a
        /// subfolder holding 5 bytes gives 35. Each level catches its own errors, so a denied
        /// subfolder adds only what was counted before the failure while its parent keeps going.
        /// </summary>
        private static long GetDirectorySize(string folderName)
        {
            long vol;
            string[] files;
            string subItem;
            long l = (long)0;
            try
            {
                if (!Directory.Exists(folderName))
                {
                    vol = l;
                }
                else
                {
                    files = Directory.GetFiles(folderName);
                    for (int index = 0; index < files.Length; index++)
                    {
                        // Skips a file that disappears between listing and measuring, so
                        // FileInfo.Length does not throw for it.
                        if (File.Exists(files[index]))
                        {
                            l += (new FileInfo(files[index])).Length;
                        }
                    }
                    string[] strArrays = Directory.GetDirectories(folderName);
                    for (int i = 0; i < (int)strArrays.Length; i++)
                    {
                        subItem = strArrays[i];
                        l += OknoOpcje.GetDirectorySize(subItem);
                    }
                    vol = (long)l;
                }
            }
            catch (UnauthorizedAccessException unauthorizedAccessException1)
            {
                UnauthorizedAccessException unauthorizedAccessException = unauthorizedAccessException1;
                MyError.Pokaz(Bledy.Publikacja.BladSciezkaPublikacji, unauthorizedAccessException.Message, TekstyProject.NapisyOk.ZamknijOkno);
                // Returns the partial sum gathered before the error and shows it to the user
                // instead of rethrowing.
                vol = (long)l;
            }
            catch (NotSupportedException notSupportedException1)
            {
                NotSupportedException notSupportedException = notSupportedException1;
                MyError.Pokaz(Bledy.Publikacja.BladSciezkaPublikacji, notSupportedException.Message, TekstyProject.NapisyOk.ZamknijOkno);
                vol = (long)l;
            }
            return vol;
        }

        /// <summary>
        /// Runs only when the checks pass, then moves data only if the typed location differs from
        /// the stored one.
        /// </summary>
        private void Zapisz()
        {
            // The current location comes from the saved configuration file, not from the text box,
            // so it is the source of the copy.
            KonfiguracjaUzytkownika konf = KonfiguracjaUzytkownika.ToObject(Ustawienia.SciezkaKonfiguracjaUzytkownika);
            if (this.SprawdzMozliwoscKopiowania(konf.lokalizacjaPublikacji, this.tbKatalogPublikacji.Text.Trim()))
            {
                try
                {
                    KonfiguracjaUzytkownika konf1 = new KonfiguracjaUzytkownika(this.tbKatalogPublikacji.Text);
                    bool zmiana = false;
                    if (konf1.lokalizacjaPublikacji != konf.lokalizacjaPublikacji)
                    {
                        DirectoryInfo directoryInfo = new DirectoryInfo(this.tbKatalogPublikacji.Text.Trim());
                        bool flag = true;
                        // An existing target must have no files or folders inside; a path that
                        // does not exist is accepted and is left for the copy dialog to handle.
                        if (directoryInfo.Exists)
                        {
                            flag = directoryInfo.GetFileSystemInfos().Length == 0;
                        }
                        if (!flag)
                        {
                            MyInformacja.Pokaz(Bledy.Inne.KatalogOwDocnieMusiBycIstnial, Teksty.NapisyOk.ZamknijAplikacje);
                            zmiana = false;
                        }
                        else
                        {
                            konf1.lokalizacjaPublikacji = this.WszyskoPoprawnieSkopiowane(konf.lokalizacjaPublikacji, this.tbKatalogPublikacji.Text.Trim());
                            // True only when the copy dialog returned OK, because Cancel restores
                            // the old location.
                            zmiana = konf1.lokalizacjaPublikacji != konf.lokalizacjaPublikacji;
                        }
                    }
                    // Shows the location that actually took effect, which is the old one after a
                    // cancelled copy.
                    this.tbKatalogPublikacji.Text = konf1.lokalizacjaPublikacji;
                    if (this.oknoGlowne != null & zmiana)
                    {
                        // The XML is written before the restart so that the restarted application
                        // reads the new location.
                        KonfiguracjaUzytkownika.ToXML(konf1, Ustawienia.SciezkaKonfiguracjaUzytkownika);
                        MyInformacja.Pokaz("KOMUNIKAT_ZAPISANO", "NAPIS_PRZYCISKU");
                        this.oknoGlowne.RestartujAplikacje();
                        this.oknoGlowne.Close();
                    }
                }
                catch (DirectoryNotFoundException directoryNotFoundException1)
                {
                    DirectoryNotFoundException directoryNotFoundException = directoryNotFoundException1;
                    MyError.Pokaz(directoryNotFoundException.Message, TekstyProject.NapisyOk.ZamknijOkno);
                }
                catch (Exception oException1)
                {
                    Exception oException = oException1;
                    MyError.Pokaz(Bledy.Inne.BladUstawieniaUzytkownikaZapis, oException.Message, TekstyProject.NapisyOk.ZamknijOkno);
                }
            }
        }

        /// <summary>
        /// Opens the copy dialog owned by this form. On Cancel it deletes the partly filled target
        /// and returns the source. On OK it deletes the source and returns the target. Any other
        /// result returns an empty string.
        /// </summary>
        private string WszyskoPoprawnieSkopiowane(string skad, string dokad)
        {
            string cs = "";
            OknoKopiowaniePlikow oknoKopiowaniePlikow = new OknoKopiowaniePlikow(skad, dokad)
            {
                Owner = this
            };
            DialogResult dialogResult = oknoKopiowaniePlikow.ShowDialog();
            if (dialogResult == DialogResult.Cancel)
            {
                Klasy.Mechanizmy.UsunKatalog(this.tbKatalogPublikacji.Text.Trim());
                MyInformacja.Pokaz(Teksty.Inne.PrzerwanieKopiowaniaPlikowPubliakcji);
                cs = skad;
            }
            else if (dialogResult == DialogResult.OK)
            {
                Klasy.Mechanizmy.UsunKatalog(skad);
                cs = dokad;
            }
            return cs;
        }

        /// <summary>
        /// Copies the chosen path into the text box only on OK, and disposes the dialog in finally
        /// even if ShowDialog throws.
        /// </summary>
        private void btnWybierzKatalog_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = null;
            try
            {
                folderBrowserDialog = new FolderBrowserDialog()
                {
                    Description = Teksty.Inne.CompletedFolderTitleDescription
                };
                folderBrowserDialog.ShowNewFolderButton = true;
                folderBrowserDialog.RootFolder = Environment.SpecialFolder.MyComputer;
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    this.tbKatalogPublikacji.Text = folderBrowserDialog.SelectedPath;
                }
            }
            finally
            {
                if (folderBrowserDialog != null)
                {
                    ((IDisposable)folderBrowserDialog).Dispose();
                }
            }
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Fills the text box from Ustawienia.LokalizacjaPublikacji, while Zapisz compares against
        /// the value read from the configuration file.
        /// </summary>
        private void OknoOpcje_Load(object sender, EventArgs e)
        {
            this.tbKatalogPublikacji.Text = Ustawienia.LokalizacjaPublikacji;
        }

        /// <summary>
        /// Releases the designer component container before the base form cleans up its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the group box with the path text box, label and browse button, plus the confirm
        /// and cancel buttons. It also wires the click handlers and the Load event. Layout is
        /// suspended during setup and resumed at the end so the controls are positioned once.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnZatwierdz = new Button();
            this.btnAnuluj = new Button();
            this.label1 = new Label();
            this.btnWybierzKatalog = new Button();
            this.tbKatalogPublikacji = new TextBox();
            this.groupBox1 = new GroupBox();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.btnZatwierdz.Location = new Point(643, 149);
            this.btnZatwierdz.Name = "btnZatwierdz";
            this.btnZatwierdz.Size = new System.Drawing.Size(75, 23);
            this.btnZatwierdz.TabIndex = 0;
            this.btnZatwierdz.Text = "Zatwierdź";
            this.btnZatwierdz.UseVisualStyleBackColor = true;
            this.btnZatwierdz.Click += new EventHandler(this.btnZatwierdz_Click);
            this.btnAnuluj.Location = new Point(553, 149);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 1;
            this.btnAnuluj.Text = "Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new EventHandler(this.btnAnuluj_Click);
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.label1.Location = new Point(6, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(151, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Aktualna ścieżka publikacji";
            this.btnWybierzKatalog.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.btnWybierzKatalog.Location = new Point(645, 61);
            this.btnWybierzKatalog.Name = "btnWybierzKatalog";
            this.btnWybierzKatalog.Size = new System.Drawing.Size(30, 21);
            this.btnWybierzKatalog.TabIndex = 3;
            this.btnWybierzKatalog.Text = "...";
            this.btnWybierzKatalog.UseVisualStyleBackColor = true;
            this.btnWybierzKatalog.Click += new EventHandler(this.btnWybierzKatalog_Click);
            this.tbKatalogPublikacji.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.tbKatalogPublikacji.Location = new Point(9, 61);
            this.tbKatalogPublikacji.Name = "tbKatalogPublikacji";
            this.tbKatalogPublikacji.Size = new System.Drawing.Size(630, 20);
            this.tbKatalogPublikacji.TabIndex = 4;
            this.groupBox1.Controls.Add(this.tbKatalogPublikacji);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnWybierzKatalog);
            this.groupBox1.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 238);
            this.groupBox1.Location = new Point(24, 26);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(694, 100);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Wskaż ścieżkę publikacji EWydanie";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(741, 190);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnAnuluj);
            this.Controls.Add(this.btnZatwierdz);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OknoOpcje";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Ustawienia publikacji";
            this.Load += new EventHandler(this.OknoOpcje_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
