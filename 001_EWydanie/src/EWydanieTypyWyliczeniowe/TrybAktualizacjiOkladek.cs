namespace EWydanieTypyWyliczeniowe
{
    /// <summary>
    /// Tryb okna aktualizacji okładek (OknoInicjalizacjaPublikacji)
    /// </summary>
    public enum TrybAktualizacjiOkladek
    {
        /// <summary>
        /// Okładki jednego tytułu w roku (IdProduktRodzic, Rok) - regał wydań
        /// </summary>
        InicjalizacjaPublikacji,
        /// <summary>
        /// Najnowsze okładki wszystkich tytułów w roku (Rok) - regał tytułów
        /// </summary>
        InicjalizacjaRoczniki
    }
}
