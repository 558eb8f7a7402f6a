namespace ObrysowywanieKontrolkiProject.Entities
{
    /// <summary>
    /// Jeden obrys na stronie i link, który otwiera.
    /// </summary>
    public class Obrys
    {
        public ObrysLink Link { get; set; }

        // Prostokąt obrysu w pikselach obrazka strony.
        public int X { get; set; }

        public int Y { get; set; }

        public int Szerokosc { get; set; }

        public int Wysokosc { get; set; }
    }
}
