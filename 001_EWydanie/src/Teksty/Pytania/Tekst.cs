/*
 * Holds the fixed Polish texts the program shows: confirmation questions about the license, error
 * messages for updates and the operating system, update and activation notices, and assorted
 * formats and query strings. Each text is a static read-only property that returns a literal or a
 * concatenation built on every read. Only the expiry notice is computed. It picks the Polish verb
 * ending and noun form from the number of days.
 */
using System;
using System.Collections.Generic;

namespace EWydanie.Teksty.Pytania
{
    public static class Aktywacja
    {
        public static string PytanieZwalnianieLicencji
        {
            get { return (string) "Czy na pewno chcesz usunąć plik licencyjny?"; }
        }

        public static string PytanieUsunDaneAktywacyjneMimoBledu
        {
            get { return (string) "Czy na pewno chcesz zwolnić bieżącą licencję?"; }
        }
    }
}

namespace EWydanie.Teksty.Bledy
{
    public abstract class Aktualizacja
    {
        public static string BladSprawdzanieAktualizacji
        {
            get { return (string) "Błąd podczas sprawdzania aktualiacji !"; }
        }

        public static string BladAktualizacjaSprawdzanieDostepnychAktualizacji
        {
            get { return (string) "Nieoczekiwany błąd !\r\nSprawdzanie dostępnych aktualizacji nie powiodło się !"; }
        }

        public static string BladAktualizacjaPobieranieAktualizacji
        {
            get { return "Sprawdzenie dostępnych aktualizacji zakończone.\r\n" +
                "Rozpoczęcie pobierania aktualizacji zakończone niepowodzeniem !"; }
        }

        public static string BladAktualizacjaUruchamianieInstalatora
        {
            get { return "Przygotowywanie instalatora zakończone sukcesem !\r\n" +
            "Ponowne uruchomienie progmramu wymagane.\r\n"+
            "Po ponownym uruchomieniu programu, zostanie uruchomiony instalator.\r\n" +
            "Nieoczekiwany błąd !\r\nUruchomienie instalatora nie powiodło się !"; }
        }

        public static string BladAktualizacjaZapisAutoSprawdzanie
        {
            get { return (string) "Błąd podczas zapisu ustawienia auto-sprawdzania aktualizacji !"; }
        }

        public static string BladWymaganaNowszaWersjaAplikacji
        {
            // Uses Environment.NewLine between the two sentences, while most other messages in
            // this file use a literal \r\n.
            get { return (string) "Wymagana jest nowsza wersja programu." + System.Environment.NewLine +
                "Zaktualizuj program."; }
        }
    }

    internal class SystemOperacyjny
    {
        /// <summary>
        /// Reads the program name from the settings on each access, so the text follows the current
        /// setting.
        /// </summary>
        public static string BladProgramNieWspolpracuje { get { return (string) "Program " + EWydanieUstawienia.Ustawienia.NazwaProgramu + " nie może z nim współpracować"; } }
        public static string BladNiezgodnaWersjaSystemu { get { return (string) "z obecnie zainstalowaną wersją systemu operacyjnego"; } }
    }
}

namespace EWydanie.Teksty.Informacje
{
    public abstract class Aktualizacja
    {
        public static string InformacjaTrwaPobieranieAktualizacji
        {
            get { return (string) "Trwa pobieranie nowej wersji programu"; }
        }

        public static string InformacjaAktualizacjaMaszNajnowszaWersje
        {
            get { return (string) "Masz najnowszą wersję programu." + System.Environment.NewLine +
                    "Aktualizacja nie jest wymagana."; }
        }

        public static string InformacjaAktualizacjaJestNowaWersja
        {
            get { return (string) "Dostępna jest nowa wersja programu"; }
        }

        public static string InformacjaAktualizacjaZakonczonePobieranie
        {
            get { return (string) "Pobieranie nowej wersji programu zostało zakończone.\r\n" +
                                  "Plik instalatora leży w katalogu bieżącego programu.\r\n" +
                                  "Po zakończeniu bieżącej pracy z programem, uruchom ponownie przedmiotowy program.\r\n" +
                                  "Przy ponownym uruchamianiu programu zostanie uruchomiony instalator."; }
        }

        public static string InformacjaAktualizacjaTrwaSprawdzanieDostepnychAktualizacji
        {
            get { return (string) "Trwa sprawdzanie dostępnych aktualizacji programu"; }
        }
    }

    public abstract class Aktywacja
    {

        /// <summary>
        /// Builds the notice that liczbaDni days remain, matching the verb ending and the noun to
        /// the count the way Polish grammar requires.
        /// </summary>
        public static string InformacjaAktywacjaZblizajacySieKoniec(Int32 liczbaDni)
        {
            String dzien = String.Empty;
            String przypadekKoncowka = String.Empty;
            // The last digit and the last two digits decide the plural form: for 23 they are 3 and
            // 23, for 112 they are 2 and 12. A negative count gives negative remainders, so none
            // of the endings below match and the verb keeps no ending.
            Int32 ostatniaCyfra = liczbaDni % 10;
            Int32 suwak = liczbaDni % 100;

            // The singular noun is chosen for 1 and for any negative count. Zero and every count
            // above 1 get the plural form.
            if (liczbaDni != 0 && liczbaDni <= 1)
            {
                dzien = "dzień";
            }
            else
            {
                dzien = "dni";
            }

            // Exactly 1 gives "Pozostał 1 dzień".
            if (liczbaDni == 1)
            {
                przypadekKoncowka = "";
            }
            else if ((suwak >= 12 && suwak <= 14) || new List<Int32>(new Int32[7] {0,1,5,6,7,8,9}).Contains(ostatniaCyfra))
            {
                przypadekKoncowka = "o";
            }
            else if (new List<Int32>(new Int32[3] {2,3,4}).Contains(ostatniaCyfra))
            {
                przypadekKoncowka = "y";
            }
            // The count is inserted as a plain number between the verb and the noun.
            return "Pozostał" + przypadekKoncowka + " " + liczbaDni + " " + dzien + " do wygaśnięcia dostępności programu.";
        }

        public static string InformacjaAktywacjaKoniec { get { return (string) "Dostępność programu wygasła."; } }
    }

    public static class Inne
    {
        public static string NiePokazujWiecejOknoStartoweOprogramie {get { return (string) "Nie pokazuj więcej okno startowe"; } }
        public static string FormatDatyInny { get { return (string) "Format własny"; } }
        /// <summary>
        /// These are .NET custom date format strings, with HH giving a 24-hour clock. For example,
        /// 5 March 2024 at 14:07 formats as "05-03-2024 - 14:07" with time and "05-03-2024" without
        /// it.
        /// </summary>
        public static string FormatDatyOrazCzasu { get { return (string) "dd-MM-yyyy - HH:mm"; } }
        public static string FormatDatyBezCzasu { get { return (string) "dd-MM-yyyy"; } }
        /// <summary>
        /// Separator bajtów w tekście BitConverter.ToString, usuwany ze skrótu.
        /// </summary>
        public static string FormatGuid { get { return (string) "-"; } }
        /// <summary>
        /// This is WMI query text selecting every Win32_Processor object. The next property names
        /// one property of that class.
        /// </summary>
        public static string ManagementScope { get { return (string) "SELECT * FROM Win32_Processor"; } }
        public static string GetElementProperty { get { return (string) "SerialNumber"; } }

        public static string InformacjaAplikacjaZmianyWymagajaPonownegoUruchomienia
        {
            get { return (string) "Zmiany będą widoczne po ponownym uruchomieniu programu."; }
        }

        public static string InformacjaPropozycjaDrukuPodziekowanie
        {
            get { return (string) "Wydrukuj wyświetlone podziękowanie, następnie przy rejestracji danych finansowych uwzględnij podziękowanie."; }
        }

        public static string InformacjaUwagaDoDrukuPodziekowanie
        {
            get { return (string) "Wydrukuj wyświetlone podziękowanie, następnie przy rejestracji danych finansowych uwzględnij podziękowanie."; }
        }

        public static string InformacjaDrukZostalZapisany
        {
            // The text ends with a space, so a file path can follow it directly.
            get { return (string) "Wydruk został zapisany w pliku: "; }
        }
    }
}
