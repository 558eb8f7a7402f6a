using System.Runtime.CompilerServices;
using Microsoft.Win32;

namespace EWydanie.Rejestr
{
    #region *** SciezkaLokalizacja ***

    /// <summary>
    /// Struktura zawieraj¹ca informacjê o lokalizacji
    /// pod danym kluczem systemu rejestru Windows.
    /// </summary>
    /// <remarks>
    /// Lokalizacja jest okreœlona przez klucz g³ówny i œcie¿kê infrastruktury rejestru Windows.
    /// </remarks>
    public struct SciezkaLokalizacja
    {
        #region *** Sk³adowe ***

        /// <summary>
        /// Klucz gówny w systemie rejestru Windows.
        /// </summary>
        public readonly RegistryKey KluczGlowny;

        /// <summary>
        /// Œcie¿ka lokalizacji.
        /// </summary>
        public readonly string Sciezka;

        #endregion

        #region *** Konstruktor ***

        /// <summary>
        /// Stores the root key and subpath as given; neither is checked, so a null root or null
        /// path is kept and only affects ToString.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SciezkaLokalizacja(
            RegistryKey kluczGlowny,
            string sciezka)
        {
            {
                KluczGlowny = kluczGlowny;
                Sciezka = sciezka;
            }
        }

        #endregion

        #region *** Pokazuje reprezentacjê ³añcuchow¹ ***

        /// <summary>
        /// Pokazuje reprezentacjê ³añcuchow¹.
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            {
                // Empty string is the result for a location with no root key, such as a
                // default-constructed struct.
                string result = string.Empty;

                if (KluczGlowny == null)
                    return result;

                // The root key's Name supplies the hive prefix, for example HKEY_LOCAL_MACHINE.
                result += KluczGlowny.Name;

                // An empty or null subpath yields the bare hive name with no trailing backslash.
                if (!string.IsNullOrEmpty(Sciezka))
                    result += @"\" + Sciezka;

                return result;
            }
        }

        #endregion
    }

    #endregion
}
