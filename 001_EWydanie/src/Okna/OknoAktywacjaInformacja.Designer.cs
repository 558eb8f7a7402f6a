namespace EWydanie.Okna
{
    partial class OknoAktywacjaInformacja
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBoxLicencja = new System.Windows.Forms.GroupBox();
            this.textBoxOkresWaznosci = new System.Windows.Forms.TextBox();
            this.textBoxKlucz = new System.Windows.Forms.TextBox();
            this.labelOkresWaznosci = new System.Windows.Forms.Label();
            this.labelKlucz = new System.Windows.Forms.Label();
            this.groupBoxDaneUzytkownika = new System.Windows.Forms.GroupBox();
            this.labelFirma = new System.Windows.Forms.Label();
            this.textBoxEmail = new System.Windows.Forms.TextBox();
            this.textBoxImieNazwisko = new System.Windows.Forms.TextBox();
            this.textBoxFirma = new System.Windows.Forms.TextBox();
            this.labelEmail = new System.Windows.Forms.Label();
            this.labelImieNazwisko = new System.Windows.Forms.Label();
            this.panelGlowny = new System.Windows.Forms.Panel();
            this.panelOstrzezenie = new System.Windows.Forms.Panel();
            this.buttonOstrzezenie = new System.Windows.Forms.Button();
            this.labelOstrzezenie = new System.Windows.Forms.Label();
            this.labelUwaga = new System.Windows.Forms.Label();
            this.panelPrzyciski = new System.Windows.Forms.Panel();
            this.buttonZamknij = new System.Windows.Forms.Button();
            this.buttonLicencja = new System.Windows.Forms.Button();
            this.buttonZwolnijLicencje = new System.Windows.Forms.Button();
            this.labelInformacja = new System.Windows.Forms.Label();
            this.panelInformacja = new System.Windows.Forms.Panel();
            this.groupBoxLicencja.SuspendLayout();
            this.groupBoxDaneUzytkownika.SuspendLayout();
            this.panelGlowny.SuspendLayout();
            this.panelOstrzezenie.SuspendLayout();
            this.panelPrzyciski.SuspendLayout();
            this.panelInformacja.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxLicencja
            // 
            this.groupBoxLicencja.AutoSize = true;
            this.groupBoxLicencja.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxLicencja.Controls.Add(this.textBoxOkresWaznosci);
            this.groupBoxLicencja.Controls.Add(this.textBoxKlucz);
            this.groupBoxLicencja.Controls.Add(this.labelOkresWaznosci);
            this.groupBoxLicencja.Controls.Add(this.labelKlucz);
            this.groupBoxLicencja.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBoxLicencja.Location = new System.Drawing.Point(10, 8);
            this.groupBoxLicencja.Name = "groupBoxLicencja";
            this.groupBoxLicencja.Size = new System.Drawing.Size(498, 89);
            this.groupBoxLicencja.TabIndex = 0;
            this.groupBoxLicencja.TabStop = false;
            this.groupBoxLicencja.Text = "";
            // 
            // textBoxOkresWaznosci
            // 
            this.textBoxOkresWaznosci.Enabled = false;
            this.textBoxOkresWaznosci.Location = new System.Drawing.Point(112, 50);
            this.textBoxOkresWaznosci.Name = "textBoxOkresWaznosci";
            this.textBoxOkresWaznosci.Size = new System.Drawing.Size(380, 20);
            this.textBoxOkresWaznosci.TabIndex = 3;
            // 
            // textBoxKlucz
            // 
            this.textBoxKlucz.Enabled = false;
            this.textBoxKlucz.Location = new System.Drawing.Point(112, 25);
            this.textBoxKlucz.Name = "textBoxKlucz";
            this.textBoxKlucz.Size = new System.Drawing.Size(380, 20);
            this.textBoxKlucz.TabIndex = 2;
            // 
            // labelOkresWaznosci
            // 
            this.labelOkresWaznosci.AutoSize = true;
            this.labelOkresWaznosci.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelOkresWaznosci.Location = new System.Drawing.Point(18, 53);
            this.labelOkresWaznosci.Name = "labelOkresWaznosci";
            this.labelOkresWaznosci.Size = new System.Drawing.Size(87, 13);
            this.labelOkresWaznosci.TabIndex = 1;
            this.labelOkresWaznosci.Text = "";
            // 
            // labelKlucz
            // 
            this.labelKlucz.AutoSize = true;
            this.labelKlucz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelKlucz.Location = new System.Drawing.Point(18, 28);
            this.labelKlucz.Name = "labelKlucz";
            this.labelKlucz.Size = new System.Drawing.Size(74, 13);
            this.labelKlucz.TabIndex = 0;
            this.labelKlucz.Text = "";
            // 
            // groupBoxDaneUzytkownika
            // 
            this.groupBoxDaneUzytkownika.AutoSize = true;
            this.groupBoxDaneUzytkownika.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxDaneUzytkownika.Controls.Add(this.labelFirma);
            this.groupBoxDaneUzytkownika.Controls.Add(this.textBoxEmail);
            this.groupBoxDaneUzytkownika.Controls.Add(this.textBoxImieNazwisko);
            this.groupBoxDaneUzytkownika.Controls.Add(this.textBoxFirma);
            this.groupBoxDaneUzytkownika.Controls.Add(this.labelEmail);
            this.groupBoxDaneUzytkownika.Controls.Add(this.labelImieNazwisko);
            this.groupBoxDaneUzytkownika.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBoxDaneUzytkownika.Location = new System.Drawing.Point(10, 100);
            this.groupBoxDaneUzytkownika.Name = "groupBoxDaneUzytkownika";
            this.groupBoxDaneUzytkownika.Size = new System.Drawing.Size(498, 124);
            this.groupBoxDaneUzytkownika.TabIndex = 1;
            this.groupBoxDaneUzytkownika.TabStop = false;
            this.groupBoxDaneUzytkownika.Text = "";
            // 
            // labelFirma
            // 
            this.labelFirma.AutoSize = true;
            this.labelFirma.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelFirma.Location = new System.Drawing.Point(18, 28);
            this.labelFirma.Name = "labelFirma";
            this.labelFirma.Size = new System.Drawing.Size(32, 13);
            this.labelFirma.TabIndex = 2;
            this.labelFirma.Text = "";
            // 
            // textBoxEmail
            // 
            this.textBoxEmail.Enabled = false;
            this.textBoxEmail.Location = new System.Drawing.Point(112, 55);
            this.textBoxEmail.Name = "textBoxEmail";
            this.textBoxEmail.Size = new System.Drawing.Size(380, 20);
            this.textBoxEmail.TabIndex = 6;
            // 
            // textBoxImieNazwisko
            // 
            this.textBoxImieNazwisko.Enabled = false;
            this.textBoxImieNazwisko.Location = new System.Drawing.Point(112, 85);
            this.textBoxImieNazwisko.Name = "textBoxImieNazwisko";
            this.textBoxImieNazwisko.Size = new System.Drawing.Size(380, 20);
            this.textBoxImieNazwisko.TabIndex = 5;
            // 
            // textBoxFirma
            // 
            this.textBoxFirma.Enabled = false;
            this.textBoxFirma.Location = new System.Drawing.Point(112, 25);
            this.textBoxFirma.Name = "textBoxFirma";
            this.textBoxFirma.Size = new System.Drawing.Size(380, 20);
            this.textBoxFirma.TabIndex = 4;
            // 
            // labelEmail
            // 
            this.labelEmail.AutoSize = true;
            this.labelEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelEmail.Location = new System.Drawing.Point(18, 58);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Size = new System.Drawing.Size(66, 13);
            this.labelEmail.TabIndex = 4;
            this.labelEmail.Text = "";
            // 
            // labelImieNazwisko
            // 
            this.labelImieNazwisko.AutoSize = true;
            this.labelImieNazwisko.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelImieNazwisko.Location = new System.Drawing.Point(18, 88);
            this.labelImieNazwisko.Name = "labelImieNazwisko";
            this.labelImieNazwisko.Size = new System.Drawing.Size(80, 13);
            this.labelImieNazwisko.TabIndex = 3;
            this.labelImieNazwisko.Text = "";
            // 
            // panelGlowny
            // 
            this.panelGlowny.Controls.Add(this.groupBoxDaneUzytkownika);
            this.panelGlowny.Controls.Add(this.groupBoxLicencja);
            this.panelGlowny.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelGlowny.Location = new System.Drawing.Point(0, 0);
            this.panelGlowny.Name = "panelGlowny";
            this.panelGlowny.Size = new System.Drawing.Size(519, 218);
            this.panelGlowny.TabIndex = 2;
            // 
            // panelOstrzezenie
            // 
            this.panelOstrzezenie.AutoSize = true;
            this.panelOstrzezenie.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelOstrzezenie.Controls.Add(this.buttonOstrzezenie);
            this.panelOstrzezenie.Controls.Add(this.labelOstrzezenie);
            this.panelOstrzezenie.Controls.Add(this.labelUwaga);
            this.panelOstrzezenie.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOstrzezenie.Location = new System.Drawing.Point(0, 218);
            this.panelOstrzezenie.Name = "panelOstrzezenie";
            this.panelOstrzezenie.Size = new System.Drawing.Size(519, 27);
            this.panelOstrzezenie.TabIndex = 2;
            this.panelOstrzezenie.Visible = false;
            // 
            // buttonOstrzezenie
            // 
            this.buttonOstrzezenie.Location = new System.Drawing.Point(372, 1);
            this.buttonOstrzezenie.Name = "buttonOstrzezenie";
            this.buttonOstrzezenie.Size = new System.Drawing.Size(133, 23);
            this.buttonOstrzezenie.TabIndex = 9;
            this.buttonOstrzezenie.Text = "";
            this.buttonOstrzezenie.UseVisualStyleBackColor = true;
            this.buttonOstrzezenie.Click += new System.EventHandler(this.buttonOstrzezenie_Click);
            // 
            // labelOstrzezenie
            // 
            this.labelOstrzezenie.AutoSize = true;
            this.labelOstrzezenie.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelOstrzezenie.ForeColor = System.Drawing.Color.Red;
            this.labelOstrzezenie.Location = new System.Drawing.Point(123, 6);
            this.labelOstrzezenie.Name = "labelOstrzezenie";
            this.labelOstrzezenie.Size = new System.Drawing.Size(221, 13);
            this.labelOstrzezenie.TabIndex = 8;
            this.labelOstrzezenie.Text = "";
            // 
            // labelUwaga
            // 
            this.labelUwaga.AutoSize = true;
            this.labelUwaga.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelUwaga.ForeColor = System.Drawing.Color.Red;
            this.labelUwaga.Location = new System.Drawing.Point(28, 6);
            this.labelUwaga.Name = "labelUwaga";
            this.labelUwaga.Size = new System.Drawing.Size(42, 13);
            this.labelUwaga.TabIndex = 7;
            this.labelUwaga.Text = "";
            // 
            // panelPrzyciski
            // 
            this.panelPrzyciski.Controls.Add(this.buttonZamknij);
            this.panelPrzyciski.Controls.Add(this.buttonLicencja);
            this.panelPrzyciski.Controls.Add(this.buttonZwolnijLicencje);
            this.panelPrzyciski.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelPrzyciski.Location = new System.Drawing.Point(0, 263);
            this.panelPrzyciski.Name = "panelPrzyciski";
            this.panelPrzyciski.Size = new System.Drawing.Size(519, 39);
            this.panelPrzyciski.TabIndex = 3;
            // 
            // buttonZamknij
            // 
            this.buttonZamknij.Location = new System.Drawing.Point(372, 9);
            this.buttonZamknij.Name = "buttonZamknij";
            this.buttonZamknij.Size = new System.Drawing.Size(133, 23);
            this.buttonZamknij.TabIndex = 12;
            this.buttonZamknij.Text = "";
            this.buttonZamknij.UseVisualStyleBackColor = true;
            this.buttonZamknij.Click += new System.EventHandler(this.buttonZamknij_Click);
            // 
            // buttonLicencja
            // 
            this.buttonLicencja.Location = new System.Drawing.Point(191, 9);
            this.buttonLicencja.Name = "buttonLicencja";
            this.buttonLicencja.Size = new System.Drawing.Size(133, 23);
            this.buttonLicencja.TabIndex = 11;
            this.buttonLicencja.Text = "";
            this.buttonLicencja.UseVisualStyleBackColor = true;
            this.buttonLicencja.Click += new System.EventHandler(this.buttonLicencja_Click);
            // 
            // buttonZwolnijLicencje
            // 
            this.buttonZwolnijLicencje.Location = new System.Drawing.Point(12, 9);
            this.buttonZwolnijLicencje.Name = "buttonZwolnijLicencje";
            this.buttonZwolnijLicencje.Size = new System.Drawing.Size(133, 23);
            this.buttonZwolnijLicencje.TabIndex = 10;
            this.buttonZwolnijLicencje.Text = "";
            this.buttonZwolnijLicencje.UseVisualStyleBackColor = true;
            this.buttonZwolnijLicencje.Click += new System.EventHandler(this.buttonZwolnijLicencje_Click);
            // 
            // labelInformacja
            // 
            this.labelInformacja.AutoSize = true;
            this.labelInformacja.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelInformacja.Location = new System.Drawing.Point(123, 3);
            this.labelInformacja.Name = "labelInformacja";
            this.labelInformacja.Size = new System.Drawing.Size(200, 13);
            this.labelInformacja.TabIndex = 10;
            this.labelInformacja.Text = "";
            // 
            // panelInformacja
            // 
            this.panelInformacja.AutoSize = true;
            this.panelInformacja.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelInformacja.Controls.Add(this.labelInformacja);
            this.panelInformacja.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelInformacja.Location = new System.Drawing.Point(0, 245);
            this.panelInformacja.Name = "panelInformacja";
            this.panelInformacja.Size = new System.Drawing.Size(519, 16);
            this.panelInformacja.TabIndex = 4;
            this.panelInformacja.Visible = false;
            // 
            // OknoAktywacjaInformacja
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 302);
            this.Controls.Add(this.panelInformacja);
            this.Controls.Add(this.panelPrzyciski);
            this.Controls.Add(this.panelOstrzezenie);
            this.Controls.Add(this.panelGlowny);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OknoAktywacjaInformacja";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.Load += new System.EventHandler(this.WyswietlInformacjeOAplikacji);
            this.groupBoxLicencja.ResumeLayout(false);
            this.groupBoxLicencja.PerformLayout();
            this.groupBoxDaneUzytkownika.ResumeLayout(false);
            this.groupBoxDaneUzytkownika.PerformLayout();
            this.panelGlowny.ResumeLayout(false);
            this.panelGlowny.PerformLayout();
            this.panelOstrzezenie.ResumeLayout(false);
            this.panelOstrzezenie.PerformLayout();
            this.panelPrzyciski.ResumeLayout(false);
            this.panelInformacja.ResumeLayout(false);
            this.panelInformacja.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxLicencja;
        private System.Windows.Forms.TextBox textBoxOkresWaznosci;
        private System.Windows.Forms.TextBox textBoxKlucz;
        private System.Windows.Forms.Label labelOkresWaznosci;
        private System.Windows.Forms.Label labelKlucz;
        private System.Windows.Forms.GroupBox groupBoxDaneUzytkownika;
        private System.Windows.Forms.TextBox textBoxEmail;
        private System.Windows.Forms.TextBox textBoxImieNazwisko;
        private System.Windows.Forms.TextBox textBoxFirma;
        private System.Windows.Forms.Label labelEmail;
        private System.Windows.Forms.Label labelImieNazwisko;
        private System.Windows.Forms.Panel panelGlowny;
        private System.Windows.Forms.Panel panelOstrzezenie;
        private System.Windows.Forms.Label labelOstrzezenie;
        private System.Windows.Forms.Label labelUwaga;
        private System.Windows.Forms.Panel panelPrzyciski;
        private System.Windows.Forms.Button buttonOstrzezenie;
        private System.Windows.Forms.Button buttonZamknij;
        private System.Windows.Forms.Button buttonLicencja;
        private System.Windows.Forms.Button buttonZwolnijLicencje;
        private System.Windows.Forms.Label labelInformacja;
        private System.Windows.Forms.Panel panelInformacja;
        private System.Windows.Forms.Label labelFirma;
    }
}
