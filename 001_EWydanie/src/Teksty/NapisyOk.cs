namespace EWydanie.Teksty
{
    /// <summary>
    /// Napisy przycisków okien komunikatów
    /// </summary>
    public static class NapisyOk
    {
        public static string ZamknijAplikacje
        {
            get { return "Zamknij aplikację"; }
        }
    }
}
