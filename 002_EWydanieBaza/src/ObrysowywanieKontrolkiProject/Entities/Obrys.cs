namespace ObrysowywanieKontrolkiProject.Entities
{
    /// <summary>
    /// Jeden obrys na stronie i link, który otwiera.
    /// </summary>
    public class Obrys
    {
        public ObrysLink Link { get; set; }
    }
}
