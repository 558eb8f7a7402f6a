/*
 * Holds the fixed Polish title that MyError gives every error window.
 */
namespace MyInfoDialog.Langs
{
    public static class MainRes
    {
        public static string Error { get { return "Błąd"; } }
    }
}
