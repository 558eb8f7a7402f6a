using Microsoft.Win32;
using System.Runtime.CompilerServices;

namespace EWydanie.Rejestr.Klucze
{
    #region *** Machine ***

    /// <summary>
    /// Deklaracje klucze w systemie rejestru Windows.
    /// </summary>
    public abstract class Machine
    {
        #region *** Lista problemów ***

        /// <summary>
        /// Lista problemow.
        /// </summary>
        internal static KluczLokalizacja ListaProblemow
        {
            // Each getter returns a new KluczLokalizacja on every call; no instance is cached or
            // shared.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                {
                    // All keys in this class sit under the service location, not the client one,
                    // even though the region names differ.
                    return new KluczLokalizacja(
                        Sciezki.EWydanieService,
                        "ListaProblemow");
                }
            }
        }

        #endregion

        #region *** WydzialOddzialIloscStr ***

        /// <summary>
        /// Klucz daj¹cy dostêp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja WydzialOddzialIloscStr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                {
                    // The stored key name is WydzialOddzialIlosc without the Str suffix of the
                    // property, so searching by the property name will not find the registry
                    // entry.
                    return new KluczLokalizacja(
                        Sciezki.EWydanieService,
                        "WydzialOddzialIlosc");
                }
            }
        }

        #endregion

        #region *** Birka ***

        /// <summary>
        /// Klucz daj¹cy dostêp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja Birka
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                {
                    // Birka, ZebraGofraLewa, ZebraGofraPrawa and the Sek, LaK, SB and LD groups
                    // below each come as a set of Birka, GofraLewa, GofraPrawa and Zebra names;
                    // keep the suffixes matched when adding a group.
                    return new KluczLokalizacja(
                        Sciezki.EWydanieService,
                        "Birka");
                }
            }
        }

        #endregion

        #region *** ZebraGofraLewa ***

        /// <summary>
        /// Klucz daj¹cy dostêp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja ZebraGofraLewa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Key names are matched literally against the registry, so renaming one here
                // orphans values already stored under the old name.
                return new KluczLokalizacja(
                    Sciezki.EWydanieService,
                    "ZebraGofraLewa");
            }
        }

        #endregion

        #region *** ZebraGofraPrawa ***

        /// <summary>
        /// Klucz daj¹cy dostêp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja ZebraGofraPrawa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new KluczLokalizacja(
                    Sciezki.EWydanieService,
                    "ZebraGofraPrawa");
            }
        }

        #endregion

        #region *** GofraLewaSek ***

        /// <summary>
        /// Klucz daj¹cy dostêp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja GofraLewaSek
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // GofraLewaSek and GofraPrawaSek differ only in the side word; swapping the
                // strings would cross the left and right settings without any error.
                return new KluczLokalizacja(
                    Sciezki.EWydanieService,
                    "GofraLewaSek");
            }
        }

        #endregion

        #region *** GofraPrawaSek ***

        /// <summary>
        /// Klucz daj¹cy dostêp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja GofraPrawaSek
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new KluczLokalizacja(
                    Sciezki.EWydanieService,
                    "GofraPrawaSek");
            }
        }

        #endregion

        #region *** ZebraSek ***

        /// <summary>
        /// Klucz daj¹cy dostêp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja ZebraSek
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new KluczLokalizacja(
                    Sciezki.EWydanieService,
                    "ZebraSek");
            }
        }

        #endregion

        #region *** BirkaLaK ***

        /// <summary>
        /// Klucz daj¹cy dostêp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja BirkaLaK
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The LaK suffix is case-sensitive only in code; the registry compares names
                // case-insensitively, so a key differing only in case would collide.
                return new KluczLokalizacja(
                    Sciezki.EWydanieService,
                    "BirkaLaK");
            }
        }

        #endregion

        #region *** GofraLewaLaK ***

        /// <summary>
        /// Klucz daj¹cy dostêp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja GofraLewaLaK
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new KluczLokalizacja(
                    Sciezki.EWydanieService,
                    "GofraLewaLaK");
            }
        }

        #endregion

        #region *** GofraPrawaLaK ***

        /// <summary>
        /// Klucz daj¹cy dostêp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja GofraPrawaLaK
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new KluczLokalizacja(
                    Sciezki.EWydanieService,
                    "GofraPrawaLaK");
            }
        }

        #endregion

        #region *** ZebraLaK ***

        /// <summary>
        /// Klucz daj¹cy dostêp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja ZebraLaK
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new KluczLokalizacja(
                    Sciezki.EWydanieService,
                    "ZebraLaK");
            }
        }

        #endregion

        #region *** BirkaSB ***

        /// <summary>
        /// Klucz daj¹cy dostêp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja BirkaSB
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // SB keys follow the same pattern as the Sek and LaK groups, all stored in one
                // flat list under the service path.
                return new KluczLokalizacja(
                    Sciezki.EWydanieService,
                    "BirkaSB");
            }
        }

        #endregion

        #region *** GofraLewaSB ***

        /// <summary>
        /// Klucz daj¹cy dostêp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja GofraLewaSB
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new KluczLokalizacja(
                    Sciezki.EWydanieService,
                    "GofraLewaSB");
            }
        }

        #endregion

        #region *** GofraPrawaSB ***

        /// <summary>
        /// Klucz daj¹cy dostêp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja GofraPrawaSB
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new KluczLokalizacja(
                    Sciezki.EWydanieService,
                    "GofraPrawaSB");
            }
        }

        #endregion

        #region *** ZebraSB ***

        /// <summary>
        /// Klucz daj¹cy dostêp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja ZebraSB
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new KluczLokalizacja(
                    Sciezki.EWydanieService,
                    "ZebraSB");
            }
        }

        #endregion

        #region *** BirkaLD ***

        /// <summary>
        /// Klucz daj¹cy dostêp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja BirkaLD
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // LD is the last group; each key name is unique within the service location.
                return new KluczLokalizacja(
                    Sciezki.EWydanieService,
                    "BirkaLD");
            }
        }

        #endregion

        #region *** GofraLewaLD ***

        /// <summary>
        /// Klucz daj¹cy dostêp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja GofraLewaLD
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new KluczLokalizacja(
                    Sciezki.EWydanieService,
                    "GofraLewaLD");
            }
        }

        #endregion

        #region *** GofraPrawaLD ***

        /// <summary>
        /// Klucz daj¹cy dostêp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja GofraPrawaLD
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new KluczLokalizacja(
                    Sciezki.EWydanieService,
                    "GofraPrawaLD");
            }
        }

        #endregion

        #region *** ZebraLD ***

        /// <summary>
        /// Klucz daj¹cy dostêp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja ZebraLD
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new KluczLokalizacja(
                    Sciezki.EWydanieService,
                    "ZebraLD");
            }
        }

        #endregion

        #region *** Klucze używane przez ObslugaRejestru ***

        /// <summary>
        /// Klucz dający dostęp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja RodzajAktywacjiSystemPlikowy
        {
            get { return new KluczLokalizacja(Sciezki.EWydanieService, "RodzajAktywacjiSystemPlikowy"); }
        }

        /// <summary>
        /// Klucz dający dostęp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja KluczAktywacyjnyDlaWindowsMachineGuid
        {
            get { return new KluczLokalizacja(Sciezki.EWydanieService, "KluczAktywacyjnyDlaWindowsMachineGuid"); }
        }

        /// <summary>
        /// Klucz dający dostęp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja KluczAktywacyjnyDlaWindowsGuidZainstalowanegoSystemu
        {
            get { return new KluczLokalizacja(Sciezki.EWydanieService, "KluczAktywacyjnyDlaWindowsGuidZainstalowanegoSystemu"); }
        }

        /// <summary>
        /// Klucz dający dostęp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja KluczAktywacyjnyDlaWindows
        {
            get { return new KluczLokalizacja(Sciezki.EWydanieService, "KluczAktywacyjnyDlaWindows"); }
        }

        /// <summary>
        /// Klucz dający dostęp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja KluczAktywacyjnyDlaWindowsDataUzyciaTimeStamp
        {
            get { return new KluczLokalizacja(Sciezki.EWydanieService, "KluczAktywacyjnyDlaWindowsDataUzyciaTimeStamp"); }
        }

        /// <summary>
        /// Klucz dający dostęp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja KluczAktywacyjnyDlaWindowsTimeStamp
        {
            get { return new KluczLokalizacja(Sciezki.EWydanieService, "KluczAktywacyjnyDlaWindowsTimeStamp"); }
        }

        /// <summary>
        /// Klucz dający dostęp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja KluczAktywacyjnyDlaWindowsDataUzycia
        {
            get { return new KluczLokalizacja(Sciezki.EWydanieService, "KluczAktywacyjnyDlaWindowsDataUzycia"); }
        }

        /// <summary>
        /// Klucz dający dostęp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja KluczAktywacyjnyDlaWindowsByte
        {
            get { return new KluczLokalizacja(Sciezki.EWydanieService, "KluczAktywacyjnyDlaWindowsByte"); }
        }

        /// <summary>
        /// Klucz dający dostęp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja KluczLokalnejAktywacjiDlaWindowsByte
        {
            get { return new KluczLokalizacja(Sciezki.EWydanieService, "KluczLokalnejAktywacjiDlaWindowsByte"); }
        }

        /// <summary>
        /// Klucz dający dostęp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja NazwaZainstalowanegoSystemuWindows
        {
            get { return new KluczLokalizacja(Sciezki.EWydanieService, "NazwaZainstalowanegoSystemuWindows"); }
        }

        /// <summary>
        /// Klucz dający dostęp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja IstniejacyZnaczek
        {
            get { return new KluczLokalizacja(Sciezki.EWydanieService, "IstniejacyZnaczek"); }
        }

        /// <summary>
        /// Klucz dający dostęp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja IstniejacyDyskW6
        {
            get { return new KluczLokalizacja(Sciezki.EWydanieService, "IstniejacyDyskW6"); }
        }

        /// <summary>
        /// Klucz dający dostęp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja FlagaKonfiguracjiSystemuWirtualnego
        {
            get { return new KluczLokalizacja(Sciezki.EWydanieService, "FlagaKonfiguracjiSystemuWirtualnego"); }
        }

        /// <summary>
        /// Klucz dający dostęp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja FlagaInstalacjiSystemuRoboczego
        {
            get { return new KluczLokalizacja(Sciezki.EWydanieService, "FlagaInstalacjiSystemuRoboczego"); }
        }

        /// <summary>
        /// Klucz dający dostęp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja FlagaAktywnosciDyskuWirtualnego
        {
            get { return new KluczLokalizacja(Sciezki.EWydanieService, "FlagaAktywnosciDyskuWirtualnego"); }
        }

        /// <summary>
        /// Klucz dający dostęp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja IloscUzyc
        {
            get { return new KluczLokalizacja(Sciezki.EWydanieService, "IloscUzyc"); }
        }

        /// <summary>
        /// Klucz dający dostęp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja LicznikUzycZapasowy
        {
            get { return new KluczLokalizacja(Sciezki.EWydanieService, "LicznikUzycZapasowy"); }
        }

        /// <summary>
        /// Klucz dający dostęp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja NazwaSystemuWirtualnego
        {
            get { return new KluczLokalizacja(Sciezki.EWydanieService, "NazwaSystemuWirtualnego"); }
        }

        /// <summary>
        /// Klucz dający dostęp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja SLRSciezkaInstalacji
        {
            get { return new KluczLokalizacja(Sciezki.EWydanieService, "SLRSciezkaInstalacji"); }
        }

        /// <summary>
        /// Klucz dający dostęp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja SLRParametrKlieckaWirtualnego
        {
            get { return new KluczLokalizacja(Sciezki.EWydanieService, "SLRParametrKlieckaWirtualnego"); }
        }

        #endregion

        #region *** Dane aktywacji ***

        /// <summary>
        /// Nazwisko użytkownika licencji.
        /// </summary>
        internal static KluczLokalizacja Nazwisko
        {
            get { return new KluczLokalizacja(Sciezki.EWydanieService, "Nazwisko"); }
        }

        /// <summary>
        /// Imię użytkownika licencji.
        /// </summary>
        internal static KluczLokalizacja Imie
        {
            get { return new KluczLokalizacja(Sciezki.EWydanieService, "Imie"); }
        }

        /// <summary>
        /// Firma użytkownika licencji.
        /// </summary>
        internal static KluczLokalizacja Firma
        {
            get { return new KluczLokalizacja(Sciezki.EWydanieService, "Firma"); }
        }

        /// <summary>
        /// Adres e-mail użytkownika licencji.
        /// </summary>
        internal static KluczLokalizacja Email
        {
            get { return new KluczLokalizacja(Sciezki.EWydanieService, "Email"); }
        }

        /// <summary>
        /// Klucz licencji.
        /// </summary>
        internal static KluczLokalizacja Klucz
        {
            get { return new KluczLokalizacja(Sciezki.EWydanieService, "Klucz"); }
        }

        /// <summary>
        /// Klucz startowy licencji (hasło publikacji).
        /// </summary>
        internal static KluczLokalizacja KluczStart
        {
            get { return new KluczLokalizacja(Sciezki.EWydanieService, "KluczStart"); }
        }

        /// <summary>
        /// Identyfikator użytkownika licencji.
        /// </summary>
        internal static KluczLokalizacja IdUser
        {
            get { return new KluczLokalizacja(Sciezki.EWydanieService, "IdUser"); }
        }

        /// <summary>
        /// Identyfikator weryfikacji adresu e-mail.
        /// </summary>
        internal static KluczLokalizacja IdEmailWeryfikacja
        {
            get { return new KluczLokalizacja(Sciezki.EWydanieService, "IdEmailWeryfikacja"); }
        }

        /// <summary>
        /// Uid weryfikacji adresu e-mail.
        /// </summary>
        internal static KluczLokalizacja UidEmailWeryfikacja
        {
            get { return new KluczLokalizacja(Sciezki.EWydanieService, "UidEmailWeryfikacja"); }
        }

        /// <summary>
        /// Czy adres e-mail jest zweryfikowany.
        /// </summary>
        internal static KluczLokalizacja EmailJestZweryfikowany
        {
            get { return new KluczLokalizacja(Sciezki.EWydanieService, "EmailJestZweryfikowany"); }
        }

        /// <summary>
        /// Zgoda na przetwarzanie danych.
        /// </summary>
        internal static KluczLokalizacja ZgodaPrzetwarzanie
        {
            get { return new KluczLokalizacja(Sciezki.EWydanieService, "ZgodaPrzetwarzanie"); }
        }

        /// <summary>
        /// Zgoda na otrzymywanie informacji od wydawcy.
        /// </summary>
        internal static KluczLokalizacja ZgodaOtrzymywanieNordazo
        {
            get { return new KluczLokalizacja(Sciezki.EWydanieService, "ZgodaOtrzymywanieNordazo"); }
        }

        /// <summary>
        /// Zgoda na otrzymywanie informacji od innych.
        /// </summary>
        internal static KluczLokalizacja ZgodaOtrzymywanieInni
        {
            get { return new KluczLokalizacja(Sciezki.EWydanieService, "ZgodaOtrzymywanieInni"); }
        }

        /// <summary>
        /// Początek okresu licencji.
        /// </summary>
        internal static KluczLokalizacja DataOd
        {
            get { return new KluczLokalizacja(Sciezki.EWydanieService, "DataOd"); }
        }

        /// <summary>
        /// Koniec okresu licencji.
        /// </summary>
        internal static KluczLokalizacja DataDo
        {
            get { return new KluczLokalizacja(Sciezki.EWydanieService, "DataDo"); }
        }

        /// <summary>
        /// Skrót danych aktywacji.
        /// </summary>
        internal static KluczLokalizacja SkrotDanychAktywacji
        {
            get { return new KluczLokalizacja(Sciezki.EWydanieService, "SkrotDanychAktywacji"); }
        }

        /// <summary>
        /// Zaszyfrowany czas ostatniego uruchomienia programu.
        /// </summary>
        internal static KluczLokalizacja OstatnieUruchomienie
        {
            get { return new KluczLokalizacja(Sciezki.EWydanieService, "OstatnieUruchomienie"); }
        }

        /// <summary>
        /// Nazwa użytkownika podana przy aktywacji.
        /// </summary>
        internal static KluczLokalizacja Uzytkownik
        {
            get { return new KluczLokalizacja(Sciezki.EWydanieService, "Uzytkownik"); }
        }

        /// <summary>
        /// Licznik uruchomień programu.
        /// </summary>
        internal static KluczLokalizacja LicznikUruchomien
        {
            get { return new KluczLokalizacja(Sciezki.EWydanieService, "LicznikUruchomien"); }
        }

        /// <summary>
        /// Czy ostatnia weryfikacja licencji w serwisie była prawidłowa.
        /// </summary>
        internal static KluczLokalizacja OstatniaWeryfikacjaPrawidlowa
        {
            get { return new KluczLokalizacja(Sciezki.EWydanieService, "OstatniaWeryfikacjaPrawidlowa"); }
        }

        #endregion
    }

    #endregion
}
