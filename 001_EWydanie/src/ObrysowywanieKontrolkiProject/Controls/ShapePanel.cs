using System.Drawing;
using System.Windows.Forms;
using ObrysowywanieKontrolkiProject.Entities;

namespace ObrysowywanieKontrolkiProject.Controls
{
    /// <summary>
    /// Obrys linku nałożony na obrazek strony: skalowany razem z nim, podświetlany pod myszą i
    /// klikalny.
    /// </summary>
    public class ShapePanel : Panel
    {
        private Color tloStandardowe = Color.Transparent;

        public Obrys Obrys { get; set; }

        public Color TloZaznaczony { get; set; }

        public Color TloStandardowe
        {
            get { return tloStandardowe; }
            set { tloStandardowe = value; BackColor = value; }
        }

        /// <summary>
        /// Skala nadana ostatnio; wymiary obrysu są w pikselach obrazka, czyli przy skali 1.
        /// </summary>
        public SizeF OstatniaSkalaPowiekszenia { get; set; }

        public ShapePanel(Obrys obrys, bool trybEdycji)
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            Obrys = obrys;
            BackColor = tloStandardowe;
            ZwrocRozmiary();
        }

        public void SetObrysRysujObrys(bool rysuj)
        {
            BorderStyle = rysuj ? BorderStyle.FixedSingle : BorderStyle.None;
        }

        /// <summary>
        /// Przywraca wymiary obrysu z obrazka, zanim nada mu się nową skalę.
        /// </summary>
        public void ZwrocRozmiary()
        {
            Bounds = new Rectangle(Obrys.X, Obrys.Y, Obrys.Szerokosc, Obrys.Wysokosc);
            OstatniaSkalaPowiekszenia = new SizeF(1f, 1f);
        }

        public void SkalowanieOdwroc()
        {
            ZwrocRozmiary();
        }

        public void Posprzataj()
        {
            Obrys = null;
        }

        protected override void OnMouseEnter(System.EventArgs e)
        {
            BackColor = TloZaznaczony;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            BackColor = TloStandardowe;
            base.OnMouseLeave(e);
        }
    }
}
