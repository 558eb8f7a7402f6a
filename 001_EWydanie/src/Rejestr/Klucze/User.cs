using Microsoft.Win32;
using System.Runtime.CompilerServices;

namespace EWydanie.Rejestr.Klucze
{
    #region *** User ***

    /// <summary>
    /// Deklaracje klucze w systemie rejestru Windows.
    /// </summary>
    public abstract class User
    {
        #region *** OstatniaWersja ***

        /// <summary>
        /// Klucz daj¹cy dostêp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja OstatniaWersja
        {
            // User keys are per Windows account, so each user keeps an independent last version
            // and dialog settings.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new KluczLokalizacja(
                    Sciezki.AplikacjeNordazo,
                    "OstatniaWersja");
            }
        }

        #endregion

        #region *** EWydanie.ClientImportDbForm ***

        /// <summary>
        /// Klucz daj¹cy dostêp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja ClientImportDbForm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The key name contains a dot; it is stored as one name, not as a nested path.
                return new KluczLokalizacja(
                    Sciezki.AplikacjeNordazo,
                    "EWydanie.ClientImportDbForm");
            }
        }

        #endregion

        #region *** AktywacjaBylPierwszyKomunikatZblizajacySieKoniecAktywacji ***

        /// <summary>
        /// Klucz daj¹cy dostêp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja AktywacjaBylPierwszyKomunikatZblizajacySieKoniecAktywacji
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // This key name holds Polish diacritics while the property name is spelled without
                // them; the exact Unicode string must be kept for values already stored to be
                // found.
                return new KluczLokalizacja(
                    Sciezki.AplikacjeNordazo,
                    "ByłPierwszyKomunikatZbliżającySięKoniecAktywacji");
            }
        }

        #endregion

        #region *** ClientDatabaseForm ***

        /// <summary>
        /// Klucz daj¹cy dostêp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja ClientDatabaseForm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Name matches the form's class name, so renaming the form does not rename the
                // stored key.
                return new KluczLokalizacja(
                    Sciezki.AplikacjeNordazo,
                    "ClientDatabaseForm");
            }
        }

        #endregion

        #region *** CeliOstatnio ***

        /// <summary>
        /// Klucz daj¹cy dostêp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja CeliOstatnio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new KluczLokalizacja(
                    Sciezki.AplikacjeNordazo,
                    "CeliOstatnio");
            }
        }

        #endregion

        #region *** CeliSkojarzenieExcel ***

        /// <summary>
        /// Klucz daj¹cy dostêp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja CeliSkojarzenieExcel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new KluczLokalizacja(
                    Sciezki.AplikacjeNordazo,
                    "CeliSkojarzenieExcel");
            }
        }

        #endregion

        #region *** Klucze używane przez ObslugaRejestru ***

        /// <summary>
        /// Klucz dający dostęp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja AktywacjaWyswietlajKomunikaty
        {
            get { return new KluczLokalizacja(Sciezki.AplikacjeNordazo, "AktywacjaWyswietlajKomunikaty"); }
        }

        /// <summary>
        /// Klucz dający dostęp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja AktywacjaBylDrugiKomunikatZblizajacySieKoniecAktywacji
        {
            get { return new KluczLokalizacja(Sciezki.AplikacjeNordazo, "AktywacjaBylDrugiKomunikatZblizajacySieKoniecAktywacji"); }
        }

        /// <summary>
        /// Klucz dający dostęp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja IloscZainstalowanychSystemowWindows
        {
            get { return new KluczLokalizacja(Sciezki.AplikacjeNordazo, "IloscZainstalowanychSystemowWindows"); }
        }

        /// <summary>
        /// Klucz dający dostęp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja IloscUzyc
        {
            get { return new KluczLokalizacja(Sciezki.AplikacjeNordazo, "IloscUzyc"); }
        }

        /// <summary>
        /// Klucz dający dostęp do informacji o lokalizacji klucza.
        /// </summary>
        internal static KluczLokalizacja PierwszeWywolanie
        {
            get { return new KluczLokalizacja(Sciezki.AplikacjeNordazo, "PierwszeWywolanie"); }
        }

        #endregion

        #region *** Przypomnienia i aktualizacje ***

        /// <summary>
        /// Czy pokazywać przypomnienie o końcu aktywacji.
        /// </summary>
        internal static KluczLokalizacja PokazujProgramAktualizujacy
        {
            get { return new KluczLokalizacja(Sciezki.AplikacjeNordazo, "PokazujProgramAktualizujacy"); }
        }

        /// <summary>
        /// Czy sprawdzać aktualizacje po uruchomieniu programu.
        /// </summary>
        internal static KluczLokalizacja SprawdzajAutomatyczniePoUruchomieniu
        {
            get { return new KluczLokalizacja(Sciezki.AplikacjeNordazo, "SprawdzajAutomatyczniePoUruchomieniu"); }
        }

        #endregion
    }

    #endregion
}
