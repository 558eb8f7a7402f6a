namespace EWydanie
{
    partial class PozycjaListy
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

        private void InitializeComponent()
        {
            this.panelPozycja = new System.Windows.Forms.Panel();
            this.labelGodzinaZamkniecia = new System.Windows.Forms.Label();
            this.labelNumer = new System.Windows.Forms.Label();
            this.panelPozycja.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPozycja
            // 
            this.panelPozycja.Controls.Add(this.labelGodzinaZamkniecia);
            this.panelPozycja.Controls.Add(this.labelNumer);
            this.panelPozycja.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPozycja.Location = new System.Drawing.Point(0, 0);
            this.panelPozycja.Name = "panelPozycja";
            this.panelPozycja.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.panelPozycja.Size = new System.Drawing.Size(215, 15);
            this.panelPozycja.TabIndex = 0;
            // 
            // labelGodzinaZamkniecia
            // 
            this.labelGodzinaZamkniecia.AutoSize = true;
            this.labelGodzinaZamkniecia.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelGodzinaZamkniecia.ForeColor = System.Drawing.Color.Firebrick;
            this.labelGodzinaZamkniecia.Location = new System.Drawing.Point(139, 0);
            this.labelGodzinaZamkniecia.Name = "labelGodzinaZamkniecia";
            this.labelGodzinaZamkniecia.Size = new System.Drawing.Size(57, 13);
            this.labelGodzinaZamkniecia.TabIndex = 1;
            this.labelGodzinaZamkniecia.Text = "labelGodzinaZamkniecia";
            this.labelGodzinaZamkniecia.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelGodzinaZamkniecia.Click += new System.EventHandler(this.PozycjaListy_OnClick);
            this.labelGodzinaZamkniecia.MouseEnter += new System.EventHandler(this.PozycjaListy_OnMouseEnter);
            this.labelGodzinaZamkniecia.MouseLeave += new System.EventHandler(this.PozycjaListy_OnMouseLeave);
            // 
            // labelNumer
            // 
            this.labelNumer.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelNumer.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelNumer.Location = new System.Drawing.Point(7, 0);
            this.labelNumer.Name = "labelNumer";
            this.labelNumer.Size = new System.Drawing.Size(132, 15);
            this.labelNumer.TabIndex = 0;
            this.labelNumer.Text = "labelNumer";
            this.labelNumer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelNumer.Click += new System.EventHandler(this.PozycjaListy_OnClick);
            this.labelNumer.MouseEnter += new System.EventHandler(this.PozycjaListy_OnMouseEnter);
            this.labelNumer.MouseLeave += new System.EventHandler(this.PozycjaListy_OnMouseLeave);
            this.labelNumer.Resize += new System.EventHandler(this.labelNumer_Resize);
            // 
            // PozycjaListy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelPozycja);
            this.Name = "PozycjaListy";
            this.Size = new System.Drawing.Size(215, 15);
            this.Load += new System.EventHandler(this.PozycjaListy_Load);
            this.Click += new System.EventHandler(this.PozycjaListy_OnClick);
            this.MouseEnter += new System.EventHandler(this.PozycjaListy_OnMouseEnter);
            this.MouseLeave += new System.EventHandler(this.PozycjaListy_OnMouseLeave);
            this.panelPozycja.ResumeLayout(false);
            this.panelPozycja.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panelPozycja;
        private System.Windows.Forms.Label labelNumer;
        private System.Windows.Forms.Label labelGodzinaZamkniecia;
    }
}
