namespace MyInfoDialog
{
    /// <summary>
    /// Okno z opisem błędu.
    /// </summary>
    public static class MyInformationDialogErrors
    {
        public static void Dialog(string tytul, string tresc, string przycisk)
        {
            OknoKomunikatu.Pokaz(tytul, tresc, null, przycisk);
        }
    }
}
