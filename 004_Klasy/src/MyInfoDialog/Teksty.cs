/*
 * Groups fixed Polish message texts in nested static classes. NapisyOk.ZamknijOkno is the default
 * button caption used by MyError and MyInformacja.
 */
namespace MyInfoDialog
{
    /// <summary>
    /// Teksty okien komunikatów.
    /// </summary>
    public class Teksty
    {
        public static class NapisyOk
        {
            public static string ZamknijOkno { get { return "Zamknij okno"; } }
        }

        public static class Inne
        {
            public static string InnyBlad { get { return "Wystąpił nieoczekiwany błąd."; } }
        }
    }
}
