namespace EWydanie.Okna.Aktywacja
{
    partial class OknoAktywacja
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelUzytkownikOpis = new System.Windows.Forms.Label();
            this.labelHaslo = new System.Windows.Forms.Label();
            this.buttonAktywacja = new System.Windows.Forms.Button();
            this.groupBoxDaneAktywacji = new System.Windows.Forms.GroupBox();
            this.labelOpisAktywacji = new System.Windows.Forms.Label();
            this.panelDaneAktywacji = new System.Windows.Forms.Panel();
            this.linkLabelZapomnialemHasla = new System.Windows.Forms.LinkLabel();
            this.labelUzytkownik = new System.Windows.Forms.Label();
            this.labelPolaWymaganeZnacznik = new System.Windows.Forms.Label();
            this.labelPolaWymagane = new System.Windows.Forms.Label();
            this.labelHasloWymagane = new System.Windows.Forms.Label();
            this.labelUzytkownikWymagany = new System.Windows.Forms.Label();
            this.textBoxHaslo = new System.Windows.Forms.TextBox();
            this.textBoxUzytkownik = new System.Windows.Forms.TextBox();
            this.groupBoxLicencja = new System.Windows.Forms.GroupBox();
            this.labelLicencjaWymagana = new System.Windows.Forms.Label();
            this.buttonZapiszLicencje = new System.Windows.Forms.Button();
            this.buttonPokazLicencje = new System.Windows.Forms.Button();
            this.checkBoxLicencja = new System.Windows.Forms.CheckBox();
            this.buttonOtworzLicencje = new System.Windows.Forms.Button();
            this.buttonAnuluj = new System.Windows.Forms.Button();
            this.groupBoxDaneAktywacji.SuspendLayout();
            this.panelDaneAktywacji.SuspendLayout();
            this.groupBoxLicencja.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelUzytkownikOpis
            // 
            this.labelUzytkownikOpis.AutoSize = true;
            this.labelUzytkownikOpis.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelUzytkownikOpis.ForeColor = System.Drawing.Color.Black;
            this.labelUzytkownikOpis.Location = new System.Drawing.Point(384, 13);
            this.labelUzytkownikOpis.Margin = new System.Windows.Forms.Padding(0);
            this.labelUzytkownikOpis.Name = "labelUzytkownikOpis";
            this.labelUzytkownikOpis.Size = new System.Drawing.Size(168, 15);
            this.labelUzytkownikOpis.TabIndex = 0;
            this.labelUzytkownikOpis.Text = "(nazwa użytkownika)";
            this.labelUzytkownikOpis.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelHaslo
            // 
            this.labelHaslo.AutoSize = true;
            this.labelHaslo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelHaslo.ForeColor = System.Drawing.Color.Black;
            this.labelHaslo.Location = new System.Drawing.Point(344, 62);
            this.labelHaslo.Name = "labelHaslo";
            this.labelHaslo.Size = new System.Drawing.Size(48, 15);
            this.labelHaslo.TabIndex = 1;
            this.labelHaslo.Text = "Hasło";
            // 
            // buttonAktywacja
            // 
            this.buttonAktywacja.Location = new System.Drawing.Point(370, 350);
            this.buttonAktywacja.Name = "buttonAktywacja";
            this.buttonAktywacja.Size = new System.Drawing.Size(128, 23);
            this.buttonAktywacja.TabIndex = 8;
            this.buttonAktywacja.Text = "Aktywuj";
            this.buttonAktywacja.UseVisualStyleBackColor = true;
            this.buttonAktywacja.Click += new System.EventHandler(this.AktywcjaButton_Click);
            // 
            // groupBoxDaneAktywacji
            // 
            this.groupBoxDaneAktywacji.Controls.Add(this.labelOpisAktywacji);
            this.groupBoxDaneAktywacji.Controls.Add(this.panelDaneAktywacji);
            this.groupBoxDaneAktywacji.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBoxDaneAktywacji.ForeColor = System.Drawing.Color.Firebrick;
            this.groupBoxDaneAktywacji.Location = new System.Drawing.Point(13, 100);
            this.groupBoxDaneAktywacji.Name = "groupBoxDaneAktywacji";
            this.groupBoxDaneAktywacji.Size = new System.Drawing.Size(970, 234);
            this.groupBoxDaneAktywacji.TabIndex = 3;
            this.groupBoxDaneAktywacji.TabStop = false;
            this.groupBoxDaneAktywacji.Text = "Dane aktywacji";
            // 
            // labelOpisAktywacji
            // 
            this.labelOpisAktywacji.AutoSize = true;
            this.labelOpisAktywacji.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelOpisAktywacji.ForeColor = System.Drawing.Color.Black;
            this.labelOpisAktywacji.Location = new System.Drawing.Point(8, 22);
            this.labelOpisAktywacji.Name = "labelOpisAktywacji";
            this.labelOpisAktywacji.Size = new System.Drawing.Size(887, 30);
            this.labelOpisAktywacji.TabIndex = 8;
            this.labelOpisAktywacji.Text = "Aby aktywować program, wprowadź nazwę użytkownika i hasło.";
            // 
            // panelDaneAktywacji
            // 
            this.panelDaneAktywacji.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelDaneAktywacji.Controls.Add(this.linkLabelZapomnialemHasla);
            this.panelDaneAktywacji.Controls.Add(this.labelUzytkownik);
            this.panelDaneAktywacji.Controls.Add(this.labelPolaWymaganeZnacznik);
            this.panelDaneAktywacji.Controls.Add(this.labelPolaWymagane);
            this.panelDaneAktywacji.Controls.Add(this.labelHasloWymagane);
            this.panelDaneAktywacji.Controls.Add(this.labelUzytkownikWymagany);
            this.panelDaneAktywacji.Controls.Add(this.labelHaslo);
            this.panelDaneAktywacji.Controls.Add(this.labelUzytkownikOpis);
            this.panelDaneAktywacji.Controls.Add(this.textBoxHaslo);
            this.panelDaneAktywacji.Controls.Add(this.textBoxUzytkownik);
            this.panelDaneAktywacji.Location = new System.Drawing.Point(10, 60);
            this.panelDaneAktywacji.Name = "panelDaneAktywacji";
            this.panelDaneAktywacji.Size = new System.Drawing.Size(949, 159);
            this.panelDaneAktywacji.TabIndex = 7;
            // 
            // linkLabelZapomnialemHasla
            // 
            this.linkLabelZapomnialemHasla.ActiveLinkColor = System.Drawing.Color.Gray;
            this.linkLabelZapomnialemHasla.AutoSize = true;
            this.linkLabelZapomnialemHasla.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.linkLabelZapomnialemHasla.ForeColor = System.Drawing.Color.Gray;
            this.linkLabelZapomnialemHasla.LinkColor = System.Drawing.Color.Gray;
            this.linkLabelZapomnialemHasla.Location = new System.Drawing.Point(461, 109);
            this.linkLabelZapomnialemHasla.Name = "linkLabelZapomnialemHasla";
            this.linkLabelZapomnialemHasla.Size = new System.Drawing.Size(136, 15);
            this.linkLabelZapomnialemHasla.TabIndex = 7;
            this.linkLabelZapomnialemHasla.TabStop = true;
            this.linkLabelZapomnialemHasla.Text = "Zapomniałem hasła";
            this.linkLabelZapomnialemHasla.VisitedLinkColor = System.Drawing.Color.Gray;
            this.linkLabelZapomnialemHasla.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelZapomnialemHasla_LinkClicked);
            // 
            // labelUzytkownik
            // 
            this.labelUzytkownik.AutoSize = true;
            this.labelUzytkownik.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelUzytkownik.ForeColor = System.Drawing.Color.Black;
            this.labelUzytkownik.Location = new System.Drawing.Point(344, 13);
            this.labelUzytkownik.Name = "labelUzytkownik";
            this.labelUzytkownik.Size = new System.Drawing.Size(43, 15);
            this.labelUzytkownik.TabIndex = 32;
            this.labelUzytkownik.Text = "Login";
            // 
            // labelPolaWymaganeZnacznik
            // 
            this.labelPolaWymaganeZnacznik.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelPolaWymaganeZnacznik.ForeColor = System.Drawing.Color.Red;
            this.labelPolaWymaganeZnacznik.Location = new System.Drawing.Point(829, 129);
            this.labelPolaWymaganeZnacznik.Name = "labelPolaWymaganeZnacznik";
            this.labelPolaWymaganeZnacznik.Size = new System.Drawing.Size(11, 19);
            this.labelPolaWymaganeZnacznik.TabIndex = 31;
            this.labelPolaWymaganeZnacznik.Text = "*";
            // 
            // labelPolaWymagane
            // 
            this.labelPolaWymagane.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelPolaWymagane.ForeColor = System.Drawing.Color.Black;
            this.labelPolaWymagane.Location = new System.Drawing.Point(837, 129);
            this.labelPolaWymagane.Name = "labelPolaWymagane";
            this.labelPolaWymagane.Size = new System.Drawing.Size(102, 19);
            this.labelPolaWymagane.TabIndex = 30;
            this.labelPolaWymagane.Text = "pola wymagane";
            // 
            // labelHasloWymagane
            // 
            this.labelHasloWymagane.AutoSize = true;
            this.labelHasloWymagane.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelHasloWymagane.ForeColor = System.Drawing.Color.Red;
            this.labelHasloWymagane.Location = new System.Drawing.Point(388, 62);
            this.labelHasloWymagane.Name = "labelHasloWymagane";
            this.labelHasloWymagane.Size = new System.Drawing.Size(12, 15);
            this.labelHasloWymagane.TabIndex = 11;
            this.labelHasloWymagane.Text = "*";
            // 
            // labelUzytkownikWymagany
            // 
            this.labelUzytkownikWymagany.AutoSize = true;
            this.labelUzytkownikWymagany.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelUzytkownikWymagany.ForeColor = System.Drawing.Color.Red;
            this.labelUzytkownikWymagany.Location = new System.Drawing.Point(550, 13);
            this.labelUzytkownikWymagany.Name = "labelUzytkownikWymagany";
            this.labelUzytkownikWymagany.Size = new System.Drawing.Size(12, 15);
            this.labelUzytkownikWymagany.TabIndex = 9;
            this.labelUzytkownikWymagany.Text = "*";
            // 
            // textBoxHaslo
            // 
            this.textBoxHaslo.Location = new System.Drawing.Point(347, 84);
            this.textBoxHaslo.Name = "textBoxHaslo";
            this.textBoxHaslo.PasswordChar = '*';
            this.textBoxHaslo.Size = new System.Drawing.Size(250, 22);
            this.textBoxHaslo.TabIndex = 6;
            this.textBoxHaslo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxHaslo_KeyDown);
            // 
            // textBoxUzytkownik
            // 
            this.textBoxUzytkownik.Location = new System.Drawing.Point(347, 33);
            this.textBoxUzytkownik.Name = "textBoxUzytkownik";
            this.textBoxUzytkownik.Size = new System.Drawing.Size(250, 22);
            this.textBoxUzytkownik.TabIndex = 5;
            // 
            // groupBoxLicencja
            // 
            this.groupBoxLicencja.Controls.Add(this.labelLicencjaWymagana);
            this.groupBoxLicencja.Controls.Add(this.buttonZapiszLicencje);
            this.groupBoxLicencja.Controls.Add(this.buttonPokazLicencje);
            this.groupBoxLicencja.Controls.Add(this.checkBoxLicencja);
            this.groupBoxLicencja.Controls.Add(this.buttonOtworzLicencje);
            this.groupBoxLicencja.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBoxLicencja.ForeColor = System.Drawing.Color.Firebrick;
            this.groupBoxLicencja.Location = new System.Drawing.Point(13, 13);
            this.groupBoxLicencja.Name = "groupBoxLicencja";
            this.groupBoxLicencja.Size = new System.Drawing.Size(969, 76);
            this.groupBoxLicencja.TabIndex = 4;
            this.groupBoxLicencja.TabStop = false;
            this.groupBoxLicencja.Text = "Licencja";
            // 
            // labelLicencjaWymagana
            // 
            this.labelLicencjaWymagana.AutoSize = true;
            this.labelLicencjaWymagana.Location = new System.Drawing.Point(191, 32);
            this.labelLicencjaWymagana.Name = "labelLicencjaWymagana";
            this.labelLicencjaWymagana.Size = new System.Drawing.Size(14, 16);
            this.labelLicencjaWymagana.TabIndex = 17;
            this.labelLicencjaWymagana.Text = "*";
            // 
            // buttonZapiszLicencje
            // 
            this.buttonZapiszLicencje.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonZapiszLicencje.ForeColor = System.Drawing.Color.Black;
            this.buttonZapiszLicencje.Location = new System.Drawing.Point(757, 29);
            this.buttonZapiszLicencje.Name = "buttonZapiszLicencje";
            this.buttonZapiszLicencje.Size = new System.Drawing.Size(192, 23);
            this.buttonZapiszLicencje.TabIndex = 4;
            this.buttonZapiszLicencje.Text = "Zapisz licencję";
            this.buttonZapiszLicencje.UseVisualStyleBackColor = true;
            this.buttonZapiszLicencje.Click += new System.EventHandler(this.zapiszLicencjeButton_Click);
            // 
            // buttonPokazLicencje
            // 
            this.buttonPokazLicencje.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonPokazLicencje.ForeColor = System.Drawing.Color.Black;
            this.buttonPokazLicencje.Location = new System.Drawing.Point(338, 29);
            this.buttonPokazLicencje.Name = "buttonPokazLicencje";
            this.buttonPokazLicencje.Size = new System.Drawing.Size(192, 23);
            this.buttonPokazLicencje.TabIndex = 2;
            this.buttonPokazLicencje.Text = "Pokaż licencję";
            this.buttonPokazLicencje.UseVisualStyleBackColor = true;
            this.buttonPokazLicencje.Click += new System.EventHandler(this.buttonPokazLicencje_Click);
            // 
            // checkBoxLicencja
            // 
            this.checkBoxLicencja.AutoSize = true;
            this.checkBoxLicencja.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.checkBoxLicencja.ForeColor = System.Drawing.Color.Black;
            this.checkBoxLicencja.Location = new System.Drawing.Point(17, 31);
            this.checkBoxLicencja.Name = "checkBoxLicencja";
            this.checkBoxLicencja.Size = new System.Drawing.Size(179, 20);
            this.checkBoxLicencja.TabIndex = 1;
            this.checkBoxLicencja.Text = "Akceptuję warunki licencji";
            this.checkBoxLicencja.UseVisualStyleBackColor = true;
            // 
            // buttonOtworzLicencje
            // 
            this.buttonOtworzLicencje.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonOtworzLicencje.ForeColor = System.Drawing.Color.Black;
            this.buttonOtworzLicencje.Location = new System.Drawing.Point(548, 29);
            this.buttonOtworzLicencje.Name = "buttonOtworzLicencje";
            this.buttonOtworzLicencje.Size = new System.Drawing.Size(192, 23);
            this.buttonOtworzLicencje.TabIndex = 3;
            this.buttonOtworzLicencje.Text = "Otwórz licencję";
            this.buttonOtworzLicencje.UseVisualStyleBackColor = true;
            this.buttonOtworzLicencje.Click += new System.EventHandler(this.buttonOtworzLicencje_Click);
            // 
            // buttonAnuluj
            // 
            this.buttonAnuluj.Location = new System.Drawing.Point(514, 350);
            this.buttonAnuluj.Name = "buttonAnuluj";
            this.buttonAnuluj.Size = new System.Drawing.Size(104, 23);
            this.buttonAnuluj.TabIndex = 9;
            this.buttonAnuluj.Text = "Anuluj";
            this.buttonAnuluj.UseVisualStyleBackColor = true;
            this.buttonAnuluj.Click += new System.EventHandler(this.AnulujButton_Click);
            // 
            // OknoAktywacja
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(994, 400);
            this.Controls.Add(this.buttonAnuluj);
            this.Controls.Add(this.groupBoxLicencja);
            this.Controls.Add(this.groupBoxDaneAktywacji);
            this.Controls.Add(this.buttonAktywacja);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OknoAktywacja";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OknoAktywacja_Closing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OknoAktywacja_FormClosed);
            this.Load += new System.EventHandler(this.OknoAktywacja_Load);
            this.groupBoxDaneAktywacji.ResumeLayout(false);
            this.groupBoxDaneAktywacji.PerformLayout();
            this.panelDaneAktywacji.ResumeLayout(false);
            this.panelDaneAktywacji.PerformLayout();
            this.groupBoxLicencja.ResumeLayout(false);
            this.groupBoxLicencja.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labelUzytkownikOpis;
        private System.Windows.Forms.Label labelHaslo;
        private System.Windows.Forms.Button buttonAktywacja;
        private System.Windows.Forms.GroupBox groupBoxDaneAktywacji;
        private System.Windows.Forms.TextBox textBoxHaslo;
        private System.Windows.Forms.TextBox textBoxUzytkownik;
        private System.Windows.Forms.Panel panelDaneAktywacji;
        private System.Windows.Forms.GroupBox groupBoxLicencja;
        private System.Windows.Forms.CheckBox checkBoxLicencja;
        private System.Windows.Forms.Button buttonOtworzLicencje;
        private System.Windows.Forms.Label labelHasloWymagane;
        private System.Windows.Forms.Label labelUzytkownikWymagany;
        private System.Windows.Forms.Button buttonAnuluj;
        private System.Windows.Forms.Label labelPolaWymagane;
        private System.Windows.Forms.Button buttonPokazLicencje;
        private System.Windows.Forms.Button buttonZapiszLicencje;
        private System.Windows.Forms.Label labelPolaWymaganeZnacznik;
        private System.Windows.Forms.Label labelOpisAktywacji;
        private System.Windows.Forms.Label labelLicencjaWymagana;
        private System.Windows.Forms.LinkLabel linkLabelZapomnialemHasla;
        private System.Windows.Forms.Label labelUzytkownik;
    }
}
