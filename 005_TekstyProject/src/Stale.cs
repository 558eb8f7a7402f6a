using System;

namespace TekstyProject
{
    /// <summary>
    /// Klasa przechowujaca stałe
    /// </summary>
	public static class Stale
    {
        /// <summary>
        /// Numer wersji używany pomiędzy kodem serwera a uruchomioną aplikacją.
        /// Zwiększenie tej wersji będzie zmuszało użytkownika do uaktualnienia programu. Nie podwyższać wersji jeżeli dodawana zostanie nowa wersja pamiętać podwyższeniu przy wdrażaniu.
        /// </summary>
        public static String NumerWersji { get { return "1.1.0.2"; } }
        /// <summary>
        /// Nazwa pola używana do wyświetlania informacji w pewnych przypadkach
        /// </summary>
        public static String NazwaPola { get { return "Nr prenumeraty"; } }
        /// <summary>
        /// Nazwa czytelna dla człowieka konfiguracji do wysyłania emaili SSL
        /// </summary>
        public static String NazwaSposobWysylania { get { return "SSL"; } }
        /// <summary>
        /// Napis używany przy weryfikacji czy dane zwrócone z serwera aktywacji nie zostały zmanipulowane
        /// </summary>
        public static String NumerStrony { get { return "VERIFICATION_SECRET_PLACEHOLDER"; } }
        /// <summary>
        /// Liczba używana do zaszyfrowania informacji
        /// </summary>
        public static String Liczba { get { return "ENCRYPTION_KEY_PLACEHOLDER"; } }
	}
}
