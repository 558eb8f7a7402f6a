using Microsoft.Win32;
using System.Runtime.CompilerServices;

namespace EWydanie.Rejestr
{
    #region *** Sciezki ***

    /// <summary>
    /// Deklaracje œcie¿ek lokalizacji kluczy w infrastrukturze
    /// rejestru Windows.
    /// </summary>
    public abstract class Sciezki
    {
        #region *** EWydanie.Client ***

        /// <summary>
        /// Œcie¿ka rejestru Windows dla klienta.
        /// </summary>
        internal static SciezkaLokalizacja EWydanieClient
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                {
                    // Client settings live machine-wide under HKEY_LOCAL_MACHINE, so writing here
                    // usually needs elevated rights.
                    return new SciezkaLokalizacja(
                        Registry.LocalMachine,
                        "SOFTWARE\\TorlaVex Systems\\EproRejestr.Client");
                }
            }
        }

        #endregion

        #region *** EproRejestr.Service ***

        /// <summary>
        /// Œcie¿ka rejestru Windows dla serwera.
        /// </summary>
        internal static SciezkaLokalizacja EWydanieService
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                {
                    // Every key in Machine hangs off this location, so changing this path moves
                    // all of them at once.
                    return new SciezkaLokalizacja(
                        Registry.LocalMachine,
                        "SOFTWARE\\TorlaVex Systems\\EWydanie");
                }
            }
        }

        #endregion

        #region *** AplikacjeNordazo ***

        /// <summary>
        /// Œcie¿ka rejestru Windows dla aplikacji bie¿¹cego u¿ytkownika.
        /// </summary>
        internal static SciezkaLokalizacja AplikacjeNordazo
        {
            // The path is rebuilt on every read, including the assembly-info lookup, so callers
            // that read it in a loop repeat that work.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                {
                    var c = new AssemblyInfoProject.AssemblyInfoClass();
                    // The product name comes from the executing assembly, which is this library's
                    // assembly rather than the host application's.
                    var i = c.Info(System.Reflection.Assembly.GetExecutingAssembly());
                    // Per-user location under HKEY_CURRENT_USER; two assemblies with different
                    // product names would write to separate subkeys.
                    return new SciezkaLokalizacja(
                        Registry.CurrentUser,
                        "SOFTWARE\\TorlaVex Systems\\" + i.AssemblyProduct);
                }
            }
        }

        #endregion

        #region *** Profil ***

        /// <summary>
        /// Ścieżka, pod którą zapisane są dane aktywacji programu.
        /// </summary>
        internal static SciezkaLokalizacja Profil
        {
            get { return EWydanieService; }
        }

        /// <summary>
        /// Ścieżka, pod którą tworzy się ścieżkę profilu, gdy ta jeszcze nie istnieje.
        /// </summary>
        internal static SciezkaLokalizacja ProfilZapasowy
        {
            get { return new SciezkaLokalizacja(Registry.LocalMachine, "SOFTWARE"); }
        }

        #endregion
    }

    #endregion
}
