/*
 * Shows a modal error window whose title is always MainRes.Error. The shorter overloads fill in
 * the default close caption and then null details before handing off to OknoKomunikatu.
 */
namespace MyInfoDialog
{
    /// <summary>
    /// Okno błędu.
    /// </summary>
    public static class MyError
    {
        public static void Pokaz(string tresc)
        {
            Pokaz(tresc, Teksty.NapisyOk.ZamknijOkno);
        }

        public static void Pokaz(string tresc, string przycisk)
        {
            Pokaz(tresc, null, przycisk);
        }

        public static void Pokaz(string tresc, string szczegoly, string przycisk)
        {
            OknoKomunikatu.Pokaz(Langs.MainRes.Error, tresc, szczegoly, przycisk);
        }
    }
}
