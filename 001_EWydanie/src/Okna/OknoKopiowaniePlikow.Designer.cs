using System.ComponentModel;
using System.Windows.Forms;

namespace EWydanie.Okna
{
    partial class OknoKopiowaniePlikow
    {
        private IContainer components = null;
        private ProgressBar progressBar;
        private Label label1;
        private Button anulujButton;
        private Klasy.Klasy.ZatrzymywanyWorker bWorker;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            progressBar = new ProgressBar();
            label1 = new Label();
            anulujButton = new Button();
            bWorker = new Klasy.Klasy.ZatrzymywanyWorker();
            SuspendLayout();
            // 
            // progressBar
            // 
            progressBar.Location = new System.Drawing.Point(19, 24);
            progressBar.Name = "progressBar";
            progressBar.Size = new System.Drawing.Size(398, 12);
            progressBar.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(22, 39);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(0, 13);
            label1.TabIndex = 1;
            // 
            // butCancel
            // 
            anulujButton.Location = new System.Drawing.Point(179, 63);
            anulujButton.Name = "butCancel";
            anulujButton.Size = new System.Drawing.Size(75, 23);
            anulujButton.TabIndex = 2;
            anulujButton.Text = "Anuluj";
            anulujButton.UseVisualStyleBackColor = true;
            anulujButton.Click += new System.EventHandler(butCancel_Click);
            // 
            // bWorker
            // 
            bWorker.WorkerReportsProgress = true;
            bWorker.WorkerSupportsCancellation = true;
            bWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(bWorker_DoWork);
            bWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(bWorker_ProgressChanged);
            bWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bWorker_RunWorkerCompleted);
            // 
            // OknoKopiowaniePlikow
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(433, 98);
            Controls.Add(anulujButton);
            Controls.Add(label1);
            Controls.Add(progressBar);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "OknoKopiowaniePlikow";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Kopiowanie przeslow";
            Load += new System.EventHandler(OknoKopiowaniePlikow_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
