/*
 * Four kinds of content a link opens, for ObrysLink.OtwieranaTresc.
 */
namespace ObrysowywanieKontrolkiProject.Enums
{
    public enum ObrysLinkOtwieranaTresc
    {
        STRONA,
        ARTYKUL,
        GALERIA,
        WIDEO
    }
}
