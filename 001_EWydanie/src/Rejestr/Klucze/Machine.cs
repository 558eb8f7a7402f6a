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
    }

    #endregion
}
