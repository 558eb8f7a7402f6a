/*
 * Two link targets, a page or an article, for ObrysLink.CelLinku.
 */
namespace ObrysowywanieKontrolkiProject.Enums
{
    public enum ObrysCelLinku
    {
        STRONA,
        ARTYKUL
    }
}
