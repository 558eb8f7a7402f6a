/*
 * Two link sources, for ObrysLink.ZrodloLinku, of an outline's link.
 */
namespace ObrysowywanieKontrolkiProject.Enums
{
    public enum ObrysZrodloLinku
    {
        OBRAZEK,
        INTERNA
    }
}
