using System;

namespace TekstyProject.Bledy
{
    #region Aktywacja
    /// <summary>
    /// Napisy wiadomości o błędzie z bloku aktywacji
    /// </summary>
    public static class Aktywacja
    {
        /// <summary>
        /// Błąd - aktywacja rejestr brak uprawnień administratora
        /// </summary>
        public static String AktywacjaRejestrBrakUprawnienAdministratora { get { return "Wymagania wykonania aplikacji z uprawnieniami administratora"; } }
        /// <summary>
        /// Błąd - zwalnianie licencji rejestr brak uprawnień administratora
        /// </summary>
        public static String ZwalnianieLicencjiRejestrBrakUprawnienAdministratora { get { return "Wymagania wykonania z uprawnieniami administratora"; } }
    }
    #endregion
    /// <summary>
    /// Napisy wiadomości o błędzie poza blokami aktywacji
    /// </summary>
    public static class Inne
    {
        /// <summary>
        /// Błąd aplikacji
        /// </summary>
        public static String BladAplikacji { get { return "Wystąpił błąd aplikacji"; } }
        /// <summary>
        /// Błąd otwarcia adresu www
        /// </summary>
        public static String BladOtwarciaAdresuWww { get { return "Wystąpił nieoczekiwany błąd otwarcia adresu www"; } }
        /// <summary>
        /// Błąd otwarcia adresu
        /// </summary>
        public static String BladOtwarciaAdresu { get { return "Wystąpił nieoczekiwany błąd otwarcia adresu" + Environment.NewLine + Environment.NewLine; } }
        /// <summary>
        /// Błąd połączenie internetowe
        /// </summary>
        public static String BladPolaczenieInternetowe { get { return "Nie udało się połączyć ze stroną aplikacji wysyłkowej."; } }
        /// <summary>
        /// Błąd wystąpił podczas otrzymywania odpowiedzi z serwera
        /// </summary>
        public static String BladPolaczenieInternetoweOgolny { get { return "Przyczyną wystąpienia problemu może być połączenie internetowe, niedostępna strona, firewall lub program antywirusowy."; } }
        /// <summary>
        /// Błąd Brak wykupionej prenumeraty
        /// </summary>
        public static String BrakWykupionejPrenumeraty { get { return @"Brak wykupionej prenumeraty dla podanych danych. Sprawdź czy podane są prawidłowe dane.
Jeżeli dane są poprawne to sprawdź czy w aplikacji wysyłkowej jest próba prenumeraty w terminie przyszłym. Jeżeli tak, oryginał numerów zostanie dostarczony w podanym terminie." + Environment.NewLine + Environment.NewLine + "Odpowiedź serwera:" + Environment.NewLine; } }
        /// <summary>
        /// Błąd pole nieprawidłowy format
        /// </summary>
        public static String BladPoleNiepoprawnyFormat { get { return "Proszę poprawnie wypełnić pole"; } }
        /// <summary>
        /// Błąd - ładowanie ustawień użytkownika
        /// </summary>
        public static String BladLadowanieUstawienUzytkownika { get { return "Podczas ładowania ustawień użytkownika wystąpił błąd. Sprawdź, czy posiadasz uprawnienia do odczytu ustawień."; } }
        /// <summary>
        /// Błąd podczas drukowania
        /// </summary>
        public static String BladDrukowanie { get { return "Podczas drukowania wystąpił nieoczekiwany błąd"; } }
        /// <summary>
        /// Błąd zapisywania ustawień użytkownika
        /// </summary>
        public static String BladUstawieniaUzytkownikaZapis { get { return "Podczas zapisywania ustawień użytkownika wystąpił błąd. Sprawdź, czy posiadasz uprawnienia do zapisu ustawień."; } }
        /// <summary>
        /// Błąd zapisu licencji
        /// </summary>
        public static String BladZapisLicencji { get { return "Wystąpił nieoczekiwany błąd przy zapisywaniu licencji do pliku"; } }
        /// <summary>
        /// Błąd - ścieżka kopiowania musi być ostatnią ścieżką
        /// </summary>
        public static String TytulSciezkaKopiowaniaMusiBycOstatniScieznia { get { return "Wybrany katalog nie może leżeć wewnątrz obecnego katalogu publikacji."; } }
        /// <summary>
        /// Błąd sprawdzenia wybranego katalogu i wolnego miejsca na dysku
        /// </summary>
        public static String BladSprawdzeniaWyboruKataloguNaPrzestrzenDyskowa { get { return "Wystąpił błąd podczas sprawdzania wybranego katalogu i wolnego miejsca na dysku."; } }
        /// <summary>
        /// Katalog docelowy musi istnieć
        /// </summary>
        public static String KatalogOwDocnieMusiBycIstnial { get { return "Katalog docelowy musi istnieć."; } }
    }
    /// <summary>
    /// Napisy wiadomości o błędzie dotyczących publikacji
    /// </summary>
    public static class Publikacja
    {
        /// <summary>
        /// Brak miejsca na dysku
        /// </summary>
        public static String BrakMiejscaNaDysku { get { return "Brak wystarczającej ilości miejsca na dysku "; } }
        /// <summary>
        /// Błąd ścieżki publikacji
        /// </summary>
        public static String BladSciezkaPublikacji { get { return "Nie można użyć wybranej ścieżki publikacji."; } }
    }
}
