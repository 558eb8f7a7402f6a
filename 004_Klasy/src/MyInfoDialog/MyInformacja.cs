/*
 * Shows a modal information window through OknoKomunikatu. The overloads chain down, defaulting
 * the button to Teksty.NapisyOk.ZamknijOkno and the title to "Informacja", and never pass details.
 */
namespace MyInfoDialog
{
    /// <summary>
    /// Okno informacji.
    /// </summary>
    public static class MyInformacja
    {
        public static void Pokaz(string tresc)
        {
            Pokaz(tresc, Teksty.NapisyOk.ZamknijOkno);
        }

        public static void Pokaz(string tresc, string przycisk)
        {
            Pokaz("Informacja", tresc, przycisk);
        }

        public static void Pokaz(string tytul, string tresc, string przycisk)
        {
            OknoKomunikatu.Pokaz(tytul, tresc, null, przycisk);
        }
    }
}
