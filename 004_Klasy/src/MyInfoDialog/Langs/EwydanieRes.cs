/*
 * Supplies one fixed Polish caption string through a read-only static property.
 */
namespace MyInfoDialog.Langs
{
    public static class EwydanieRes
    {
        public static string Tworzenie_publikacji { get { return "Tworzenie publikacji"; } }
    }
}
