using ObrysowywanieKontrolkiProject.Enums;

namespace ObrysowywanieKontrolkiProject.Entities
{
    /// <summary>
    /// Skąd link prowadzi, dokąd i jaką treść otwiera.
    /// </summary>
    public class ObrysLink
    {
        public ObrysZrodloLinku ZrodloLinku { get; set; }

        public ObrysCelLinku CelLinku { get; set; }

        public ObrysLinkOtwieranaTresc OtwieranaTresc { get; set; }

        public int IdArtykul { get; set; }
    }
}
