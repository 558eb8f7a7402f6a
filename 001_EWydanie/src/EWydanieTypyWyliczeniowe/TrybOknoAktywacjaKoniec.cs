namespace EWydanieTypyWyliczeniowe
{
    /// <summary>
    /// Tryb okna OknoAktywacjaKoniec
    /// </summary>
    public enum TrybOknoAktywacjaKoniec
    {
        Informacja,
        Aktywacja,
        AktywacjaZWygasnietejLicencji,
        AktywacjaKoniec,
        /// <summary>Pierwsze przypomnienie o zbliżającym się końcu aktywacji</summary>
        PRZYPOMNIENIE_KONIEC_AKTYWACJI_PIERWSZE = Aktywacja,
        /// <summary>Ostatnie przypomnienie o zbliżającym się końcu aktywacji</summary>
        PRZYPOMNIENIE_KONIEC_AKTYWACJI_OSTATNIE = AktywacjaZWygasnietejLicencji
    }
}
