/*
 * Copies a source directory tree into a target directory on a background worker and shows the
 * percentage done in a dialog. The constructor starts the worker. The work handler recreates the
 * subdirectories first, then copies the files, reporting progress after each item. The completion
 * handler turns the outcome into the dialog result and closes the window.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace EWydanie.Okna
{
    public partial class OknoKopiowaniePlikow : Form
    {
        private string sciezkaZrodlowa;
        private string sciezkaDocelowa;

        public OknoKopiowaniePlikow(string _sciezkaZrodlowa, string _sciezkaDocelowa)
        {
            InitializeComponent();
            Icon = EWydanie.Properties.Resources.AppIcon;
            sciezkaZrodlowa = _sciezkaZrodlowa;
            sciezkaDocelowa = _sciezkaDocelowa;
            // The copy starts as soon as the form is constructed, before it is shown.
            bWorker.RunWorkerAsync();
        }

        private void OknoKopiowaniePlikow_Load(object sender, EventArgs e)
        {
        }

        private void bWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The target is created even if the source is missing, and then the worker ends with
            // nothing copied and reports success.
            if (!Directory.Exists(sciezkaDocelowa))
            {
                Directory.CreateDirectory(sciezkaDocelowa);
            }
            if (!Directory.Exists(sciezkaZrodlowa))
            {
                return;
            }

            string[] katalogi = Directory.GetDirectories(sciezkaZrodlowa, "", SearchOption.AllDirectories);
            string[] pliki = Directory.GetFiles(sciezkaZrodlowa, "", SearchOption.AllDirectories);
            // Directories and files count alike: with 3 directories and 7 files, the fourth item
            // reports 100 * 4 / 10 = 40. Multiplying before dividing stops integer division from
            // truncating each step to zero, and the total is at least 1 whenever a loop body runs.
            int wszystkich = katalogi.Length + pliki.Length;
            int wykonanych = 0;

            foreach (string katalog in katalogi)
            {
                // Replace swaps every occurrence of the source path in the string, not only its
                // prefix.
                Directory.CreateDirectory(katalog.Replace(sciezkaZrodlowa, sciezkaDocelowa));
                wykonanych++;
                bWorker.ReportProgress(100 * wykonanych / wszystkich);
                if (bWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
            }

            foreach (string plik in pliki)
            {
                // Without the overwrite flag, an existing target file makes File.Copy throw, which
                // ends the worker with an error.
                File.Copy(plik, plik.Replace(sciezkaZrodlowa, sciezkaDocelowa));
                wykonanych++;
                bWorker.ReportProgress(100 * wykonanych / wszystkich);
                if (bWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        private void bWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar.Value = e.ProgressPercentage;
            label1.Text = string.Concat("", e.ProgressPercentage.ToString(), "");
        }

        private void bWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A failed copy ends as a cancelled one, so the caller removes the partial target and
            // keeps the source.
            if (e.Error != null)
            {
                MyInfoDialog.MyInformacja.Pokaz("", e.Error.Message, "");
                DialogResult = DialogResult.Cancel;
            }
            else if (e.Cancelled)
            {
                label1.Text = "";
                DialogResult = DialogResult.Cancel;
            }
            else
            {
                label1.Text = "";
                DialogResult = DialogResult.OK;
            }
            Close();
        }

        private void butCancel_Click(object sender, EventArgs e)
        {
            // This only sets a flag, so the current directory or file still finishes before the
            // worker stops.
            bWorker.CancelAsync();
        }
    }
}
