namespace EWydanie.Enums
{
    public enum TrybOknoAktywacja
    {
        REJESTRACJA,
        REJESTRACJA_I_AKTYWACJA
    }

    public enum RodzajAktywacji
    {
        /// <summary>
        /// Zero is the value an unset field of this enum gets by default.
        /// </summary>
        BRAK_DANYCH = 0,
        /// <summary>
        /// The explicit numbers are what integer casts yield, so renumbering changes any stored or
        /// compared value.
        /// </summary>
        DO_PRENUMERATY = 2
    }

    public enum StanAktywacji 
    {
        NIEAKTYWNA = 0,
        AKTYWNA = 1,
        /// <summary>
        /// Program not yet activated: the state StanAktywacji reports as NIEAKTYWNA.
        /// </summary>
        NOWA = NIEAKTYWNA
    }

    public enum KtoraStrona
    {
        /// <summary>
        /// Zero doubles as the default, meaning no page was requested.
        /// </summary>
        BRAK_DANYCH = 0,
        PIERWSZA = 1,
        POPRZEDNIA = 2,
        NASTEPNA = 3,
        OSTATNIA = 4
    }
}
