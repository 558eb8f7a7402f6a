namespace MyInfoDialog.Langs
{
    public static class RecentlyUsedRes
    {
        /// <summary>
        /// Wzorzec wyszukiwania plików: wszystkie pliki.
        /// </summary>
        public static string Szukaj { get { return "*"; } }
    }
}
