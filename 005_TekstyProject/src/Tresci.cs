using System;

namespace TekstyProject
{
    /// <summary>
    /// Klasa przechowujaca napisy
    /// </summary>
    public abstract class Tresci
    {
        /// <summary>
        /// This one static slot is shared by the whole process. Because Tresci is abstract, any
        /// object stored here must be an instance of a derived class. The field starts as null, so
        /// any code that reads it must handle the case where nothing has been assigned yet. All the
        /// texts in this class are static properties that build a new string on every call. Texts
        /// that end with "Odpowiedź serwera:" and a trailing Environment.NewLine are prefixes,
        /// meant to have the server's reply appended after them. Line breaks are mixed: some texts
        /// use Environment.NewLine and others a literal "\r\n", which matches the Windows value
        /// under .NET Framework. BladAktywacjaWypelnijPole and BladAktywacjaPrawidłowoWypelnijPole
        /// take their field name from Stale.NazwaPola, so renaming that field changes both
        /// messages.
        /// </summary>
        private static Tresci instancja = null;
        /// <summary>
        /// Tytuł przycisku rejestracji licencji
        /// </summary>
        public static String TytulPrzyciskRejestracja { get { return "Rejestracja"; } }
        /// <summary>
        /// Tytuł przycisku aktywacji licencji
        /// </summary>
        public static String TytulPrzyciskAktywacja { get { return "Użyj kodu aktywacji"; } }
        /// <summary>
        /// Informacja zapisania licencji
        /// </summary>
        public static String LicencjaZostalaZapisana { get { return "Licencja została zapisana"; } }
        /// <summary>
        /// Błąd weryfikacji danych aktywacji
        /// </summary>
        public static String BladWeryfikacjaDanychAktywacji { get { return "Weryfikacja danych aktywacji, zakończona niepowodzeniem." + Environment.NewLine + "Po weryfikacji danych uruchom program ponownie"; } }
        /// <summary>
        /// Błąd zapisu danych aktywacyjnych
        /// </summary>
        public static String BladZapisDanychAktywacyjnych { get { return "Wystąpił problem podczas zapisu danych aktywacyjnych" + Environment.NewLine + "Uruchom ponownie aplikację oraz użyj funkcji rejestracja"; } }
        /// <summary>
        /// Błąd niezgodność danych aktywacyjnych i wartości
        /// </summary>
        public static String BladNiezgodnoscDanychAktywacyjnychIWartosciSecure { get { return "W przypadku instalacji z sieci wymagane jest połączenie do Internetu."; } }
        /// <summary>
        /// Błąd niezidentyfikowany rodzaj aktywacji
        /// </summary>
        public static String BladNiezidentyfikowanyRodzajAktywacji { get { return "Wystąpił niezidentyfikowany rodzaj aktywacji. Uruchom ponownie program."; } }
        /// <summary>
        /// Błąd weryfikacja aktywacji
        /// </summary>
        public static String BladWeryfikacjaAktywacji { get { return "Weryfikacja aktywacji, nie zakończona powodzeniem" + Environment.NewLine + "Nie zamykaj aplikacji"; } }
        /// <summary>
        /// Błąd sprawdzenia potwierdzenia adresu email
        /// </summary>
        public static String BladSprawdzaniePotwierdzeniaAdresuEmail { get { return "Wystąpił problem podczas sprawdzania potwierdzenia adresu e-mail."; } }
        /// <summary>
        /// Błąd serwera aktywacji podczas weryfikacji danych
        /// </summary>
        public static String BladSerwerAktywacjiWeryfikacjaOtrzymanychDanych { get { return "Podczas weryfikacji danych wystąpił błąd serwera aktywacji." + Environment.NewLine + Environment.NewLine + "Odpowiedź serwera:" + Environment.NewLine; } }
        /// <summary>
        /// Błąd przesyłania zadania weryfikacji adresu email
        /// </summary>
        public static String BladZadanieWeryfikacjiAdresuEmail { get { return "Nie udało się wysłać zadania weryfikacji adresu e-mail." + Environment.NewLine + Environment.NewLine + "Odpowiedź serwera:" + Environment.NewLine; } }
        /// <summary>
        /// Błąd deaktywacji aplikacji
        /// </summary>
        public static String BladDeaktywacjaAplikacji { get { return "Wystąpił problem podczas deaktywacji aplikacji"; } }
        /// <summary>
        /// Błąd serwera aktywacji brak połączenia
        /// </summary>
        public static String BladSerwerAktywacjiBrakPolaczenia { get { return "Nie udało się połączyć z serwerem aktywacji."; } }
        /// <summary>
        /// Błąd usuwania danych aktywacyjnych
        /// </summary>
        public static String BladUsuwanieDanychAktywacyjnych { get { return "Wystąpił problem podczas usuwania danych aktywacyjnych."; } }
        /// <summary>
        /// Pytanie czy usunąć dane aktywacyjne mimo wystąpienia błędu
        /// </summary>
        public static String PytanieUsunDaneAktywacyjneMimoBledu { get { return "Czy mimo wystąpienia błędu usunąć dane aktywacyjne?"; } }
        /// <summary>
        /// Błąd serwera aktywacji brak odpowiedzi
        /// </summary>
        public static String BladSerwerAktywacjiBrakOdpowiedzi { get { return "Nie otrzymano odpowiedzi z serwera aktywacji."; } }
        /// <summary>
        /// Błąd rejestracja aktywacja aplikacji
        /// </summary>
        public static String BladRejestracjaAktywacjaAplikacji { get { return "Wystąpił błąd podczas rejestracji aktywacji aplikacji"; } }
        /// <summary>
        /// Błąd aktywacja aplikacji
        /// </summary>
        public static String BladAktywacjaAplikacji { get { return "Wystąpił błąd podczas aktywacji aplikacji"; } }
        /// <summary>
        /// Pytanie czy zwolnić licencję
        /// </summary>
        public static String PytanieZwalnianieLicencji { get { return "Zapisane dane aktywacyjne zostały wykorzystane na innym komputerze.\r\nCzy zwolnić istniejącą licencję i przypisać ją do tego komputera?"; } }
        #region Metoda
        /// <summary>
        /// Błąd aktywacji. Adres email wymaga potwierdzenia
        /// </summary>
        /// <param name="adresEmail">Adres email</param>
        /// <returns>tresc zwracana</returns>
        public static String BladAktywacjaEmailCiagleNiePotwierdzony(String adresEmail) { return "Rejestracja została wysłana na Twój adres e-mail "+adresEmail+"\r\nZapoznaj się z wiadomością i dokonaj aktywacji aplikacji ponownie." + Environment.NewLine + Environment.NewLine + "Odpowiedź serwera:" + Environment.NewLine; }
        #endregion
        /// <summary>
        /// Błąd aktywacji. Weryfikacja nieprawidłowa licencja
        /// </summary>
        public static String BladAktywacjaWeryfikacjaNieprawidlowaLicencja { get { return "Licencja jest niepoprawna." + Environment.NewLine + Environment.NewLine + "Odpowiedź serwera:" + Environment.NewLine + Environment.NewLine + "Podany kod aktywacji dotyczy wersji systemu z minionego okresu licencyjnego. Zarejestruj swoją prenumeratę w aplikacji wysyłkowej i zastosuj nowy kod aktywacji."; } }
        /// <summary>
        /// Błąd przycisk brak akcji
        /// </summary>
        public static String BladPrzyciskBrakAkcji { get { return "Brak akcji dla wciśniętego przycisku. Uruchom ponownie aplikację."; } }
        /// <summary>
        /// Błąd weryfikacja pola rejestracja początek
        /// </summary>
        public static String BladWeryfikacjaPolaRejestracjaPoczatek { get { return "Sprawdź poprawność wpisanych danych\r\n"; } }
        /// <summary>
        /// Błąd weryfikacja pola aktywacja początek
        /// </summary>
        public static String BladWeryfikacjaPolaAktywacjaPoczatek { get { return "Wypełnij następujące pola:\r\n"; } }
        /// <summary>
        /// Błąd konieczna akceptacja licencji
        /// </summary>
        public static String BladKoniecznaAkceptacjaLicencji { get { return "Wymagana jest akceptacja postanowień licencji." + Environment.NewLine; } }
        /// <summary>
        /// Błąd aktywacja wypełnij pole
        /// </summary>
        public static String BladAktywacjaWypelnijPole { get { return "Proszę wypełnić pole "+Stale.NazwaPola; } }
        /// <summary>
        /// Błąd weryfikacja wprowadzonych danych
        /// </summary>
        public static String BladWeryfikacjaWprowadzonychDanych { get { return "Wystąpił nieoczekiwany błąd weryfikacji wprowadzonych danych" + Environment.NewLine; } }
        #region Metoda
        /// <summary>
        /// Błąd aktywacja prawidłowo wypełnij pole
        /// </summary>
        public static String BladAktywacjaPrawidłowoWypelnijPole { get { return "Proszę prawidłowo wypełnić pole " + Stale.NazwaPola; } }
        #endregion
        /// <summary>
        /// Pytanie o zamknięcie programu
        /// </summary>
        public static String PytanieZamknacEWydanie { get { return "Czy chcesz zamknąć program?"; } }
        /// <summary>
        /// Pytanie o aktywację dla innego użytkownika niż zapisany
        /// </summary>
        public static String PytanieCzyAktywujDefaultowegoUzytkownika { get { return "Zmieniono użytkownika. Czy chcesz kontynuować aktywację?"; } }
        /// <summary>
        /// Nazwy pól formularza aktywacji
        /// </summary>
        public static class Tabele
        {
            /// <summary>
            /// Nazwa pola użytkownika, początek
            /// </summary>
            public static String NazwaPoleUzytkownikAktywacjaPoczatekPola { get { return "Nr "; } }
            /// <summary>
            /// Nazwa pola użytkownika, koniec
            /// </summary>
            public static String NazwaPoleUzytkownikAktywacjaKoniecPola { get { return "prenumeraty"; } }
            /// <summary>
            /// Nazwa pola hasła, początek
            /// </summary>
            public static String NazwaPoleHasloAktywacjaPoczatekPola { get { return "Kod "; } }
            /// <summary>
            /// Nazwa pola hasła, koniec
            /// </summary>
            public static String NazwaPoleHasloAktywacjaKoniecPola { get { return "aktywacji"; } }
        }
    }
}
