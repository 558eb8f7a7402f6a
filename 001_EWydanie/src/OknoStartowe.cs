/*
 * Shows a borderless, centred startup window that displays a banner image. The constructor builds
 * the controls, then sets a black background and makes black the transparency key, so black areas
 * of the window are see-through. When the form loads, the banner and the window are resized to the
 * image's own size.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Runtime.CompilerServices;

using EWydanieUstawienia;

using EWydanie.Properties;

namespace EWydanie
{
    public class OknoStartowe : Form
    {
        String sciezka;

        internal static OknoStartowe os;

        //Wymagane przez Projektant.
        private IContainer components = null;
        private PictureBox baner_startowy;
        private BackgroundWorker worker;

        [MethodImpl(MethodImplOptions.NoInlining)]
public OknoStartowe(String _sciezka)
            : base()
        {
                sciezka = _sciezka;

                InitializeComponent();

                // These run after InitializeComponent so they override its system-colour
                // background; TransparencyKey only hides pixels matching BackColor, so both must
                // stay black.
                Icon = Resources.AppIcon;
                BackColor = Color.Black;
                TransparencyKey = Color.Black;
        }


        //Wyczyść wszystkie używane zasoby.
        [MethodImpl(MethodImplOptions.NoInlining)]
protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Projektant formularzy systemu Windows — nie używaj
        //poniższego kodu, ponieważ może on spowodować, że program
        //będzie zachowywać się nieprawidłowo. Dlatego powinieneś
        //zawsze używać wartości
        //z Projektant formularzy systemu Windows
        //do modyfikowania tego kodu przy użyciu
        //Projektant formularzy systemu Windows.
        [MethodImpl(MethodImplOptions.NoInlining)]
private void InitializeComponent()
        {
            this.baner_startowy = new PictureBox();
            this.worker = new BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.baner_startowy)).BeginInit();
            this.SuspendLayout();
            // 
            // baner_startowy
            // 
            this.baner_startowy.BackColor = Color.Transparent;
            this.baner_startowy.Image = global::EWydanie.Properties.Resources.baner_startowy;
            this.baner_startowy.TabStop = false;
            this.baner_startowy.SizeMode = PictureBoxSizeMode.StretchImage;
            this.baner_startowy.Location = new Point(-4, 0);
            this.baner_startowy.Margin = new Padding(4, 4, 4, 4);
            this.baner_startowy.Name = EWydanieTypyWyliczeniowe.Tekst.T000049.wyp_tekst();
            this.baner_startowy.Size = new Size(800, 569);
            this.baner_startowy.TabIndex = 0;
            ((System.ComponentModel.ISupportInitialize)(this.baner_startowy)).EndInit();
            this.ForeColor = Color.Transparent;
            this.StartPosition = FormStartPosition.CenterScreen;

            this.FormBorderStyle = FormBorderStyle.None;

            this.AutoScaleDimensions = new SizeF(120F, 120F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(791, 569);
            this.Controls.Add(this.baner_startowy);
            this.Margin = new Padding(4, 4, 4, 4);
            this.Name = EWydanieTypyWyliczeniowe.Tekst.T000049.wyp_tekst();
            this.ShowInTaskbar = false;
            this.Text = EWydanieTypyWyliczeniowe.Tekst.T000049.wyp_tekst();
            this.Load += new EventHandler(this.OknoStartowe_Load);
            this.ResumeLayout(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
private void OknoStartowe_Load(object sender, EventArgs e)
        {
            this.Text = Ustawienia.NazwaProgramu;

            var sz = this.baner_startowy.Image.Size;
            // Replaces the designer's stretched 800 by 569 size with the image's natural size, and
            // the form follows it exactly.
            this.baner_startowy.Size = sz;
            this.Size = this.baner_startowy.Size;
            this.FormBorderStyle = FormBorderStyle.None;
        }
    }
}
