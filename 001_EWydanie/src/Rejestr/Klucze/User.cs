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
    }

    #endregion
}
