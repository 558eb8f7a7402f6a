/*
 * Supplies product colors as fixed "#RRGGBB" strings. Each comes from a read-only static property
 * that returns a literal, so callers must parse it and cannot change it.
 */
namespace Klasy.Klasy
{
    /// <summary>
    /// Kolory produktów w zapisie HTML (dla ColorTranslator.FromHtml).
    /// </summary>
    public static class Kolor
    {
        public static string Czarny { get { return "#000000"; } }
        public static string Niebieski { get { return "#1F4E9C"; } }
        public static string Pomaranczowy { get { return "#E87722"; } }
        public static string Zielony { get { return "#2E8B3E"; } }
        public static string Szary { get { return "#6D6E71"; } }
        public static string Fioletowy { get { return "#6A3D9A"; } }
        public static string Czerwony { get { return "#C8102E"; } }
        public static string Brazowy { get { return "#7B4A26"; } }
    }
}
