namespace EWydanieTypyWyliczeniowe
{
    /// <summary>
    /// Tryb wyświetlania strony w oknie OknoStrona
    /// </summary>
    public enum TrybOknaStrona
    {
        NAJLEPSZE_DOPASOWANIE,
        TRYB_WYSWEITLANIA_DOPASOWANA_SZEROKOSC,
        TRYB_WYSWEITLANIA_DOPASOWANA_WYSOKOSC,
        TRYB_WYSWEITLANIA_DOPASOWANA_BRAK,
        TRYB_POWIEKSZENIE,
        TRYB_POMNIEJSZENIE
    }
}
