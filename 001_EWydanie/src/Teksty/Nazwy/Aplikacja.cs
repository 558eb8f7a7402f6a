namespace EWydanie.Teksty.Nazwy
{
    /// <summary>
    /// Nazwy używane przy pobieraniu aktualizacji
    /// </summary>
    public static class Aplikacja
    {
        /// <summary>
        /// Nagłówek odpowiedzi z rozmiarem pobieranego instalatora
        /// </summary>
        public static string NazwaAplikacji
        {
            get { return "Content-Length"; }
        }
    }
}
