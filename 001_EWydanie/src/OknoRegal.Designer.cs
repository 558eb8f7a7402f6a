namespace EWydanie
{
    partial class OknoRegal
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.p_Naglowek = new System.Windows.Forms.Panel();
            this.przelacznikRocznik = new EWydanie.Kontrolki.PrzelacznikRocznik();
            this.p_GornyPanelRegalu = new PanelEx();
            this.p_Polki = new PanelEx();
            this.p_Naglowek.SuspendLayout();
            this.p_GornyPanelRegalu.SuspendLayout();
            this.SuspendLayout();
            // 
            // p_Naglowek
            // 
            this.p_Naglowek.BackColor = System.Drawing.Color.Red;
            this.p_Naglowek.Controls.Add(this.przelacznikRocznik);
            this.p_Naglowek.Dock = System.Windows.Forms.DockStyle.Top;
            this.p_Naglowek.ForeColor = System.Drawing.SystemColors.Control;
            this.p_Naglowek.Location = new System.Drawing.Point(0, 0);
            this.p_Naglowek.Name = "p_Naglowek";
            this.p_Naglowek.Size = new System.Drawing.Size(1135, 53);
            this.p_Naglowek.TabIndex = 1;
            // 
            // przelacznikRocznik
            // 
            this.przelacznikRocznik.BackColor = System.Drawing.SystemColors.Control;
            this.przelacznikRocznik.Dock = System.Windows.Forms.DockStyle.Fill;
            this.przelacznikRocznik.ForeColor = System.Drawing.SystemColors.Control;
            this.przelacznikRocznik.Location = new System.Drawing.Point(0, 0);
            this.przelacznikRocznik.Name = "przelacznikRocznik";
            this.przelacznikRocznik.Rok = 2013;
            this.przelacznikRocznik.Size = new System.Drawing.Size(1135, 53);
            this.przelacznikRocznik.TabIndex = 1;
            this.przelacznikRocznik.OnClickPrzelacznikRokNext += new System.EventHandler(this.przelacznikRocznik_OnClickPrzelacznikRokNext);
            this.przelacznikRocznik.OnClickPrzelacznikRokPrev += new System.EventHandler(this.przelacznikRocznik_OnClickPrzelacznikRokPrev);
            // 
            // p_GornyPanelRegalu
            // 
            this.p_GornyPanelRegalu.AutoScroll = true;
            this.p_GornyPanelRegalu.AutoSize = true;
            this.p_GornyPanelRegalu.BackColor = System.Drawing.SystemColors.Control;
            this.p_GornyPanelRegalu.Controls.Add(this.p_Polki);
            this.p_GornyPanelRegalu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p_GornyPanelRegalu.Location = new System.Drawing.Point(0, 53);
            this.p_GornyPanelRegalu.Name = "p_GornyPanelRegalu";
            this.p_GornyPanelRegalu.Size = new System.Drawing.Size(1135, 459);
            this.p_GornyPanelRegalu.TabIndex = 0;
            this.p_GornyPanelRegalu.Scroll += new System.Windows.Forms.ScrollEventHandler(this.p_GornyPanelRegalu_Scroll);
            this.p_GornyPanelRegalu.SizeChanged += new System.EventHandler(this.p_GornyPanelRegalu_SizeChanged);
            // 
            // p_Polki
            // 
            this.p_Polki.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.p_Polki.AutoScroll = true;
            this.p_Polki.AutoSize = true;
            this.p_Polki.BackColor = System.Drawing.SystemColors.Control;
            this.p_Polki.Location = new System.Drawing.Point(68, 2);
            this.p_Polki.Name = "p_Polki";
            this.p_Polki.Size = new System.Drawing.Size(1000, 20);
            this.p_Polki.TabIndex = 0;
            // 
            // OknoRegal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(1135, 512);
            this.Controls.Add(this.p_GornyPanelRegalu);
            this.Controls.Add(this.p_Naglowek);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "OknoRegal";
            this.ShowInTaskbar = false;
            this.Text = "Nordazo [MELBEZA 2012]";
            this.TransparencyKey = System.Drawing.Color.Black;
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Load += new System.EventHandler(this.OknoRegal_Load);
            this.p_Naglowek.ResumeLayout(false);
            this.p_GornyPanelRegalu.ResumeLayout(false);
            this.p_GornyPanelRegalu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private EWydanie.Kontrolki.PrzelacznikRocznik przelacznikRocznik;
        private System.Windows.Forms.Panel p_Naglowek;
        private PanelEx p_GornyPanelRegalu;
        private PanelEx p_Polki;
    }
}
