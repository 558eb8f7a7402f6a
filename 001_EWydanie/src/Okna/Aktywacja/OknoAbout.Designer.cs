namespace EWydanie.Okna.Aktywacja
{
    partial class OknoAbout
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label etykietaNaglowek;
        private System.Windows.Forms.Label etykietaProducent;
        private System.Windows.Forms.Label etykietaPrawa;
        private System.Windows.Forms.Button przyciskLicencja;
        private System.Windows.Forms.Button przyciskZamknij;
        private System.Windows.Forms.PictureBox obrazLogo;
        private System.Windows.Forms.Label etykietaWersja;
        private System.Windows.Forms.Label etykietaWersjaPliku;
        private System.Windows.Forms.Label etykietaTytul;
        private System.Windows.Forms.LinkLabel linkStrona;
        private System.Windows.Forms.LinkLabel linkKontakt;
        private System.Windows.Forms.PictureBox obrazBok;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.etykietaNaglowek = new System.Windows.Forms.Label();
            this.etykietaProducent = new System.Windows.Forms.Label();
            this.etykietaPrawa = new System.Windows.Forms.Label();
            this.przyciskLicencja = new System.Windows.Forms.Button();
            this.przyciskZamknij = new System.Windows.Forms.Button();
            this.etykietaWersja = new System.Windows.Forms.Label();
            this.etykietaWersjaPliku = new System.Windows.Forms.Label();
            this.etykietaTytul = new System.Windows.Forms.Label();
            this.linkStrona = new System.Windows.Forms.LinkLabel();
            this.linkKontakt = new System.Windows.Forms.LinkLabel();
            this.obrazBok = new System.Windows.Forms.PictureBox();
            this.obrazLogo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.obrazBok)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.obrazLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // etykietaNaglowek
            // 
            this.etykietaNaglowek.AutoSize = true;
            this.etykietaNaglowek.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.etykietaNaglowek.Location = new System.Drawing.Point(175, 9);
            this.etykietaNaglowek.Name = "etykietaNaglowek";
            this.etykietaNaglowek.Size = new System.Drawing.Size(142, 16);
            this.etykietaNaglowek.TabIndex = 0;
            this.etykietaNaglowek.Text = "O programie";
            // 
            // etykietaProducent
            // 
            this.etykietaProducent.AutoSize = true;
            this.etykietaProducent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.etykietaProducent.Location = new System.Drawing.Point(209, 29);
            this.etykietaProducent.Name = "etykietaProducent";
            this.etykietaProducent.Size = new System.Drawing.Size(147, 15);
            this.etykietaProducent.TabIndex = 1;
            this.etykietaProducent.Text = "etykietaProducent";
            // 
            // etykietaPrawa
            // 
            this.etykietaPrawa.AutoSize = true;
            this.etykietaPrawa.Location = new System.Drawing.Point(131, 230);
            this.etykietaPrawa.Name = "etykietaPrawa";
            this.etykietaPrawa.Size = new System.Drawing.Size(117, 13);
            this.etykietaPrawa.TabIndex = 2;
            this.etykietaPrawa.Text = "etykietaPrawa";
            // 
            // przyciskLicencja
            // 
            this.przyciskLicencja.Location = new System.Drawing.Point(140, 256);
            this.przyciskLicencja.Name = "przyciskLicencja";
            this.przyciskLicencja.Size = new System.Drawing.Size(108, 23);
            this.przyciskLicencja.TabIndex = 3;
            this.przyciskLicencja.Text = "Licencja";
            this.przyciskLicencja.UseVisualStyleBackColor = true;
            this.przyciskLicencja.Click += new System.EventHandler(this.PrzyciskLicencjaClick);
            // 
            // przyciskZamknij
            // 
            this.przyciskZamknij.Location = new System.Drawing.Point(260, 256);
            this.przyciskZamknij.Name = "przyciskZamknij";
            this.przyciskZamknij.Size = new System.Drawing.Size(93, 23);
            this.przyciskZamknij.TabIndex = 4;
            this.przyciskZamknij.Text = "Zamknij";
            this.przyciskZamknij.UseVisualStyleBackColor = true;
            this.przyciskZamknij.Click += new System.EventHandler(this.Zakoncz);
            // 
            // etykietaWersja
            // 
            this.etykietaWersja.AutoSize = true;
            this.etykietaWersja.Location = new System.Drawing.Point(137, 134);
            this.etykietaWersja.Name = "etykietaWersja";
            this.etykietaWersja.Size = new System.Drawing.Size(216, 13);
            this.etykietaWersja.TabIndex = 6;
            this.etykietaWersja.Text = "Wersja";
            // 
            // etykietaWersjaPliku
            // 
            this.etykietaWersjaPliku.AutoSize = true;
            this.etykietaWersjaPliku.Location = new System.Drawing.Point(151, 151);
            this.etykietaWersjaPliku.Name = "etykietaWersjaPliku";
            this.etykietaWersjaPliku.Size = new System.Drawing.Size(184, 13);
            this.etykietaWersjaPliku.TabIndex = 7;
            this.etykietaWersjaPliku.Text = "Wersja pliku";
            // 
            // etykietaTytul
            // 
            this.etykietaTytul.AutoSize = true;
            this.etykietaTytul.Location = new System.Drawing.Point(154, 170);
            this.etykietaTytul.Name = "etykietaTytul";
            this.etykietaTytul.Size = new System.Drawing.Size(179, 13);
            this.etykietaTytul.TabIndex = 8;
            this.etykietaTytul.Text = "Tytuł";
            // 
            // linkStrona
            // 
            this.linkStrona.AutoSize = true;
            this.linkStrona.LinkColor = System.Drawing.Color.Black;
            this.linkStrona.Location = new System.Drawing.Point(188, 187);
            this.linkStrona.Name = "linkStrona";
            this.linkStrona.Size = new System.Drawing.Size(111, 13);
            this.linkStrona.TabIndex = 10;
            this.linkStrona.TabStop = true;
            this.linkStrona.Text = "www.wydawca.example";
            this.linkStrona.VisitedLinkColor = System.Drawing.Color.Black;
            // 
            // linkKontakt
            // 
            this.linkKontakt.AutoSize = true;
            this.linkKontakt.LinkColor = System.Drawing.Color.Black;
            this.linkKontakt.Location = new System.Drawing.Point(208, 205);
            this.linkKontakt.Name = "linkKontakt";
            this.linkKontakt.Size = new System.Drawing.Size(68, 13);
            this.linkKontakt.TabIndex = 11;
            this.linkKontakt.TabStop = true;
            this.linkKontakt.Text = "kontakt@wydawca.example";
            this.linkKontakt.VisitedLinkColor = System.Drawing.Color.Black;
            this.linkKontakt.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel1LinkClicked);
            // 
            // obrazBok
            // 
            this.obrazBok.Image = EWydanie.Properties.Resources.informacja_o_programie;
            this.obrazBok.Location = new System.Drawing.Point(0, 1);
            this.obrazBok.Name = "obrazBok";
            this.obrazBok.Size = new System.Drawing.Size(90, 290);
            this.obrazBok.TabIndex = 12;
            this.obrazBok.TabStop = false;
            // 
            // obrazLogo
            // 
            this.obrazLogo.Cursor = System.Windows.Forms.Cursors.Default;
            this.obrazLogo.Image = EWydanie.Properties.Resources.logogofin;
            this.obrazLogo.Location = new System.Drawing.Point(180, 51);
            this.obrazLogo.Name = "obrazLogo";
            this.obrazLogo.Size = new System.Drawing.Size(131, 74);
            this.obrazLogo.TabIndex = 5;
            this.obrazLogo.TabStop = false;
            // 
            // OknoAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(393, 288);
            this.Controls.Add(this.obrazBok);
            this.Controls.Add(this.linkKontakt);
            this.Controls.Add(this.linkStrona);
            this.Controls.Add(this.etykietaTytul);
            this.Controls.Add(this.etykietaWersjaPliku);
            this.Controls.Add(this.etykietaWersja);
            this.Controls.Add(this.obrazLogo);
            this.Controls.Add(this.przyciskZamknij);
            this.Controls.Add(this.przyciskLicencja);
            this.Controls.Add(this.etykietaPrawa);
            this.Controls.Add(this.etykietaProducent);
            this.Controls.Add(this.etykietaNaglowek);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OknoAbout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "O programie";
            this.Load += new System.EventHandler(this.OknoAboutLoad);
            ((System.ComponentModel.ISupportInitialize)(this.obrazBok)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.obrazLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
