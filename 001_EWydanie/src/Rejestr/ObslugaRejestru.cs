using System;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Xml;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Text;
using EWydanie.Secure;
using EWydanie.Enums;

namespace EWydanie.Rejestr
{
    /// <summary>
    /// Klasa obsługi dostępu programu do rejestru systemu Windows
    /// </summary>
    public abstract class ObslugaRejestru
    {
        #region Informacje nt. aktywacji

        /// <summary>
        /// Wartość wskazuje czy wyświetlać komunikaty dotyczące aktywacji;
        /// przy braku wpisu przyjmuje się prawdę
        /// </summary>
        internal static bool AktywacjaWyswietlajKomunikaty
        {
            get
            {
                try
                {
                    var obiekt = WartoscKlucza(Rejestr.Klucze.User.AktywacjaWyswietlajKomunikaty);

                    if (!MaWartoscKlucza(obiekt)) return true;

                    int wartosc;

                    if (!int.TryParse(obiekt.ToString(), out wartosc)) return true;

                    return wartosc == 1;
                }
                catch
                {
                    return true;
                }
            }
            set
            {
                try
                {
                    Zapisz(Klucze.User.AktywacjaWyswietlajKomunikaty, value ? "1" : "0");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Wartość wskazuje czy wyświetlony był kolejny komunikat informujący o zbliżającym
        /// się potencjalnie końcu aktywacji
        /// </summary>
        internal static bool AktywacjaBylDrugiKomunikatZblizajacySieKoniecAktywacji
        {
            get
            {
                try
                {
                    var obiekt = WartoscKlucza(Rejestr.Klucze.User.
                        AktywacjaBylDrugiKomunikatZblizajacySieKoniecAktywacji);

                    if (!MaWartoscKlucza(obiekt)) return false;

                    int wartosc;

                    if (!int.TryParse(obiekt.ToString(), out wartosc)) return false;

                    return wartosc == 1;
                }
                catch
                {
                    return false;
                }
            }
            set
            {
                try
                {
                    Zapisz(Klucze.User.AktywacjaBylDrugiKomunikatZblizajacySieKoniecAktywacji,
                        value ? "1" : "0");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Wartość wskazuje czy wyświetlony był komunikat informujący o zbliżającym
        /// się potencjalnie końcu aktywacji
        /// </summary>
        internal static bool AktywacjaBylPierwszyKomunikatZblizajacySieKoniecAktywacji
        {
            get
            {
                try
                {
                    var obiekt = WartoscKlucza(Rejestr.Klucze.User.
                        AktywacjaBylPierwszyKomunikatZblizajacySieKoniecAktywacji);

                    if (!MaWartoscKlucza(obiekt)) return false;

                    int wartosc;

                    if (!int.TryParse(obiekt.ToString(), out wartosc)) return false;

                    return wartosc == 1;
                }
                catch
                {
                    return false;
                }

            }
            set
            {
                try
                {
                    Zapisz(Klucze.User.AktywacjaBylPierwszyKomunikatZblizajacySieKoniecAktywacji,
                        value ? "1" : "0");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Rodzaj aktywacji programu
        /// </summary>
        internal static RodzajAktywacji RodzajAktywacji
        {
            get
            {
                RodzajAktywacji wynik;
                try
                {
                    var obiekt = WartoscKlucza(Rejestr.Klucze.Machine.
                        RodzajAktywacjiSystemPlikowy); 

                    if (!MaWartoscKlucza(obiekt)) return RodzajAktywacji.BRAK_DANYCH;

                    int wartosc;

                    if (!int.TryParse(obiekt.ToString(), out wartosc)) wartosc = 0;

                    if (!Enum.IsDefined(typeof(RodzajAktywacji), wartosc)) return RodzajAktywacji.BRAK_DANYCH;

                    // ReSharper disable PossibleNullReferenceException
                    wynik = (RodzajAktywacji)Enum.Parse(typeof(RodzajAktywacji), wartosc.ToString());
                    // ReSharper restore PossibleNullReferenceException
                }
                catch
                {
                    wynik = RodzajAktywacji.BRAK_DANYCH;
                }
                return wynik;
            }
            set
            {
                try
                {
                    Zapisz(Klucze.Machine.RodzajAktywacjiSystemPlikowy, ((int)value).ToString());
                }
                catch
                {
                }
            }
        }


        #endregion

       
        #region Kody aktywacji

        /// <summary>
        /// Klucz aktywacyjny dla systemu Windows
        /// </summary>
        internal static string KluczAktywacyjnyDlaWindowsMachineGuid
        {
            get
            {
                string wynik;
                try
                {
                    var obiekt = WartoscKlucza(Rejestr.Klucze.Machine.KluczAktywacyjnyDlaWindowsMachineGuid);

                    wynik = MaWartoscKlucza(obiekt) ? obiekt.ToString() : string.Empty;
                }
                catch
                {
                    wynik = string.Empty;
                }
                return wynik;

            }
            set
            {
                try
                {
                    Zapisz(Rejestr.Klucze.Machine.KluczAktywacyjnyDlaWindowsMachineGuid, value);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Klucz aktywacyjny dla systemu Windows
        /// </summary>
        internal static string KluczAktywacyjnyDlaWindowsGuidZainstalowanegoSystemu
        {
            get
            {
                string wynik;
                try
                {
                    var obiekt = WartoscKlucza(Rejestr.Klucze.Machine.KluczAktywacyjnyDlaWindowsGuidZainstalowanegoSystemu);

                    wynik = MaWartoscKlucza(obiekt) ? obiekt.ToString() : string.Empty;
                }
                catch
                {
                    wynik = string.Empty;
                }

                return wynik;
            }
            set
            {
                try
                {
                    Zapisz(Rejestr.Klucze.Machine.KluczAktywacyjnyDlaWindowsGuidZainstalowanegoSystemu, value);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Klucz aktywacyjny dla systemu Windows
        /// </summary>
        internal static string KluczLokalnejAktywacjiDlaWindows
        {
            get
            {
                string wynik = string.Empty;

                try
                {
                    var obiekt = WartoscKlucza(Rejestr.Klucze.Machine.KluczAktywacyjnyDlaWindows);

                    if (MaWartoscKlucza(obiekt))   wynik = obiekt.ToString();

                }
                catch
                {
                    wynik = string.Empty;
                }

                return wynik;
            }
            set
            {
                try
                {
                    Zapisz(Rejestr.Klucze.Machine.KluczAktywacyjnyDlaWindows, value);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Data kiedy użyto kod aktywacji
        /// </summary>
        internal static DateTime KluczAktywacyjnyDlaWindowsDataUzyciaTimeStamp
        {
            get
            {
                var wynik = DateTime.MinValue;

                try
                {
                    var obiekt = WartoscKlucza(Rejestr.Klucze.Machine.
                        KluczAktywacyjnyDlaWindowsDataUzyciaTimeStamp);

                    wynik = MaWartoscKlucza(obiekt) ? XmlConvert.ToDateTime(obiekt.ToString(),
                        XmlDateTimeSerializationMode.RoundtripKind) : DateTime.MinValue;

                }
                catch
                {
                    wynik = DateTime.MinValue;
                }
                return wynik;
               
            }
            set
            {
                try
                {
                    Zapisz(Rejestr.Klucze.Machine.
                           KluczAktywacyjnyDlaWindowsDataUzyciaTimeStamp,
                           XmlConvert.ToString(value, XmlDateTimeSerializationMode.RoundtripKind));
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Timestamp kiedy użyto kod aktywacji
        /// </summary>
        internal static string KluczAktywacyjnyDlaWindowsTimeStamp
        {
            get
            {
                var wynik = string.Empty;
                try
                {
                    var obiekt = WartoscKlucza(Rejestr.Klucze.Machine.
                        KluczAktywacyjnyDlaWindowsTimeStamp);

                    wynik = MaWartoscKlucza(obiekt) ? obiekt.ToString() : string.Empty;
                }
                catch
                {
                    wynik = string.Empty;
                }
                return wynik;
            }
            set
            {
                try
                {
                    Zapisz(Rejestr.Klucze.Machine.KluczAktywacyjnyDlaWindowsTimeStamp, value);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Data kiedy użyto kod aktywacji
        /// </summary>
        internal static DateTime KluczAktywacyjnyDlaWindowsDataUzycia
        {
            get
            {
                var wynik = DateTime.MinValue;
                try
                {
                    var obiekt = WartoscKlucza(Rejestr.Klucze.Machine.
                        KluczAktywacyjnyDlaWindowsDataUzycia);

                    wynik = MaWartoscKlucza(obiekt) ? XmlConvert.ToDateTime(obiekt.ToString(),
                        XmlDateTimeSerializationMode.RoundtripKind) : DateTime.MinValue;

                }
                catch
                {
                    wynik = DateTime.MinValue;
                }
                return wynik;
            }
            set
            {
                try
                {
                    Zapisz(Rejestr.Klucze.Machine.KluczAktywacyjnyDlaWindowsDataUzycia, 
                        XmlConvert.ToString(value,
                        XmlDateTimeSerializationMode.RoundtripKind));
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Kod aktywacyjny dla Windows - przekształcony na daną binarną
        /// </summary>
        internal static byte[] KluczAktywacyjnyDlaWindowsByte
        {
            get
            {
                byte[] wynik = null;
                try
                {
                    var obiekt = WartoscKlucza(Rejestr.Klucze.Machine.KluczAktywacyjnyDlaWindowsByte);

                    if (MaWartoscKlucza(obiekt))
                        wynik = (byte[])obiekt;

                }
                catch
                {
                    wynik = null;
                }
                return wynik;
            }
            set
            {
                try
                {
                    Zapisz(Rejestr.Klucze.Machine.KluczAktywacyjnyDlaWindowsByte, value);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Kod lokalnej aktywacji dla Windows - przekształcony na daną binarną
        /// </summary>
        internal static byte[] KluczLokalnejAktywacjiDlaWindowsByte
        {
            get
            {
                byte[] wynik = null;
                try
                {
                    var obiekt = WartoscKlucza(Rejestr.Klucze.Machine.KluczLokalnejAktywacjiDlaWindowsByte);

                    if (MaWartoscKlucza(obiekt))
                        wynik = (byte[])obiekt;

                }
                catch
                {
                    wynik = null;
                }
                return wynik;
            }
            set
            {
                try
                {
                    Zapisz(Rejestr.Klucze.Machine.KluczLokalnejAktywacjiDlaWindowsByte, value);
                }
                catch
                {
                }
            }
        }


        #endregion

        #region Informacje o zainstalowanym systemie Windows

        /// <summary>
        /// Ilość zainstalowanych wersji systemu Windows na dysku, z którego uruchomiono 
        /// aplikację 
        /// </summary>
        internal static int FlagaIloscZainstalowanychSystemowWindows
        {
            get
            {
                int wynik;
                try
                {
                    var obiekt = WartoscKlucza(Rejestr.Klucze.User.
                        IloscZainstalowanychSystemowWindows);

                    if (!MaWartoscKlucza(obiekt)) return 0;

                    int ilosc;

                    wynik = int.TryParse(Encoding.UTF8.GetString(new Bezpieczenstwo()
                        .Odszyfruj((byte[])obiekt, DataProtectionScope.LocalMachine)), out ilosc)
                                ? ilosc
                                : 0;
                }
                catch
                {
                    wynik = 0;
                }
                return wynik;


            }
            set
            {
                try
                {
                    Zapisz(Rejestr.Klucze.User.IloscZainstalowanychSystemowWindows,
                                           new Bezpieczenstwo().Zaszyfruj(Encoding.UTF8.
                                                         GetBytes(value.ToString()),
                                                         DataProtectionScope.LocalMachine));
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Nazwa zainstalowanego systemu Windows zapisana w postaci zaszyfrowanej
        /// </summary>
        internal static string NazwaZainstalowanegoSystemuWindows
        {
            get
            {
                var wynik = string.Empty;

                try
                {
                    var obiekt = WartoscKlucza(Rejestr.Klucze.Machine.NazwaZainstalowanegoSystemuWindows);

                    if (!MaWartoscKlucza(obiekt)) return string.Empty;

                    wynik = Encoding.UTF8.GetString(new Bezpieczenstwo()
                        .Odszyfruj((byte[])obiekt, DataProtectionScope.LocalMachine));
                }
                catch
                {
                    wynik = string.Empty;
                }
                return wynik;
            }
            set
            {
                try
                {
                    Zapisz(Rejestr.Klucze.Machine.NazwaZainstalowanegoSystemuWindows,
                           new Bezpieczenstwo().Zaszyfruj(Encoding.UTF8.GetBytes(value),
                                                         DataProtectionScope.LocalMachine));
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Flaga informuje czy jest dostępna instalacja okna roboczego W6
        /// </summary>
        internal static bool FlagaIloscIstniejacychKonfiguracjiWindowsZnaczek
        {
            get
            {
                var wynik = false;

                try
                {
                    var obiekt = WartoscKlucza(Rejestr.Klucze.Machine.IstniejacyZnaczek);

                    if (!MaWartoscKlucza(obiekt)) return false;

                    bool flaga;

                    wynik = bool.TryParse(Encoding.UTF8.GetString(new Bezpieczenstwo()
                        .Odszyfruj((byte[])obiekt, DataProtectionScope.LocalMachine)), out flaga)
                                ? flaga
                                : false;

                }
                catch
                {
                    wynik = false;
                }
                return wynik;
            }
            set
            {
                try
                {
                    Zapisz(Rejestr.Klucze.Machine.IstniejacyZnaczek,
                           new Bezpieczenstwo().Zaszyfruj(Encoding.UTF8.
                                                         GetBytes(value.ToString()),
                                                         DataProtectionScope.LocalMachine));
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Informacja czy dostępny jest dysk wirtualny eWydanie W6
        /// </summary>
        internal static bool FlagaIloscIstniejacychDyskowWirtualnych
        {
            get
            {
                var wynik = false;

                try
                {
                    var obiekt = WartoscKlucza(Rejestr.Klucze.Machine.IstniejacyDyskW6);

                    if (!MaWartoscKlucza(obiekt)) return false;

                    bool flaga;

                    wynik = bool.TryParse(Encoding.UTF8.GetString(new Bezpieczenstwo()
                        .Odszyfruj((byte[])obiekt, DataProtectionScope.LocalMachine)), out flaga)
                                ? flaga
                                : false;

                }
                catch
                {
                    wynik = false;
                }
                return wynik;
            }
            set
            {
                try
                {
                    Zapisz(Rejestr.Klucze.Machine.IstniejacyDyskW6,
                           new Bezpieczenstwo().Zaszyfruj(Encoding.UTF8.
                                                         GetBytes(value.ToString()),
                                                         DataProtectionScope.LocalMachine));
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Flaga konfiguracji systemu wirtualnego zapisana w postaci zaszyfrowanej
        /// </summary>
        internal static bool FlagaKonfiguracjiSystemuWirtualnego
        {
            get
            {
                var wynik = false;

                try
                {
                    var obiekt = WartoscKlucza(Rejestr.Klucze.Machine.FlagaKonfiguracjiSystemuWirtualnego);

                    if (!MaWartoscKlucza(obiekt)) return false;

                    bool flaga;

                    wynik = bool.TryParse(Encoding.UTF8.GetString(new Bezpieczenstwo()
                        .Odszyfruj((byte[])obiekt, DataProtectionScope.LocalMachine)), out flaga)
                                ? flaga
                                : false;
                }
                catch
                {
                    wynik = false;
                }
                return wynik;
            }
            set
            {
                try
                {
                    Zapisz(Rejestr.Klucze.Machine.FlagaKonfiguracjiSystemuWirtualnego,
                           new Bezpieczenstwo().Zaszyfruj(Encoding.UTF8.
                                                         GetBytes(value.ToString()),
                                                         DataProtectionScope.LocalMachine));
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Flaga instalacji systemu roboczego zapisana w postaci zaszyfrowanej
        /// </summary>
        internal static bool FlagaInstalacjiSystemuRoboczego
        {
            get
            {
                var wynik = false;

                try
                {
                    var obiekt = WartoscKlucza(Rejestr.Klucze.Machine.FlagaInstalacjiSystemuRoboczego);

                    if (!MaWartoscKlucza(obiekt)) return false;

                    bool flaga;

                    wynik = bool.TryParse(Encoding.UTF8.GetString(new Bezpieczenstwo()
                        .Odszyfruj((byte[])obiekt, DataProtectionScope.LocalMachine)), out flaga)
                                ? flaga
                                : false;
                }
                catch
                {
                    wynik = false;
                }
                return wynik;
            }
            set
            {
                try
                {
                    Zapisz(Rejestr.Klucze.Machine.FlagaInstalacjiSystemuRoboczego,
                           new Bezpieczenstwo().Zaszyfruj(Encoding.UTF8.
                                                         GetBytes(value.ToString()),
                                                         DataProtectionScope.LocalMachine));
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Flaga aktywności dysku wirtualnego zapisana w postaci zaszyfrowanej
        /// </summary>
        internal static bool FlagaAktywnosciDyskuWirtualnego
        {
            get
            {
                var wynik = false;

                try
                {
                    var obiekt = WartoscKlucza(Rejestr.Klucze.Machine.FlagaAktywnosciDyskuWirtualnego);

                    if (!MaWartoscKlucza(obiekt)) return false;

                    bool flaga;

                    wynik = bool.TryParse(Encoding.UTF8.GetString(new Bezpieczenstwo()
                        .Odszyfruj((byte[])obiekt, DataProtectionScope.LocalMachine)), out flaga)
                                ? flaga
                                : false;
                }
                catch
                {
                    wynik = false;
                }
                return wynik;
            }
            set
            {
                try
                {
                    Zapisz(Rejestr.Klucze.Machine.FlagaAktywnosciDyskuWirtualnego,
                           new Bezpieczenstwo().Zaszyfruj(Encoding.UTF8.
                                                         GetBytes(value.ToString()),
                                                         DataProtectionScope.LocalMachine));
                }
                catch
                {
                }
            }
        }

        #endregion

        #region Luki wywołania

        /// <summary>
        /// Ilość wykonanych wywołań
        /// </summary>
        internal static int IloscUzycTestow
        {
            get
            {
                int licznik;

                try
                {
                    var obiekt = WartoscKlucza(Rejestr.Klucze.Machine.IloscUzyc);

                    if (!MaWartoscKlucza(obiekt)) return 0;

                    licznik = int.TryParse(Encoding.UTF8.GetString(new Bezpieczenstwo()
                        .Odszyfruj((byte[])obiekt, DataProtectionScope.LocalMachine)), out licznik)
                                ? licznik
                                : 0;

                }
                catch
                {
                    licznik = 0;
                }
                return licznik;
            }
            set
            {
                try
                {
                    var licznik = new Bezpieczenstwo().Zaszyfruj(Encoding.UTF8.
                        GetBytes(value.ToString()), DataProtectionScope.LocalMachine);

                    Zapisz(Rejestr.Klucze.Machine.IloscUzyc, licznik);
                }
                catch { }
            }
        }

        /// <summary>
        /// Zapasowy licznik wykonanych wywołań
        /// </summary>
        internal static int LicznikUzycZapasowy
        {
            get
            {
                int licznik;

                try
                {
                    var obiekt = WartoscKlucza(Rejestr.Klucze.Machine.LicznikUzycZapasowy);

                    if (!MaWartoscKlucza(obiekt)) return 0;

                    licznik = int.TryParse(Encoding.UTF8.GetString(new Bezpieczenstwo()
                        .Odszyfruj((byte[])obiekt, DataProtectionScope.LocalMachine)), out licznik)
                                ? licznik
                                : 0;
                }
                catch
                {
                    licznik = 0;
                }
                return licznik;
            }
            set
            {
                try
                {
                    var licznik = new Bezpieczenstwo().Zaszyfruj(Encoding.UTF8.
                        GetBytes(value.ToString()), DataProtectionScope.LocalMachine);

                    Zapisz(Rejestr.Klucze.Machine.LicznikUzycZapasowy, licznik);
                }
                catch { }
            }
        }

        /// <summary>
        /// Ilość wykonanych wywołań dla profilu użytkownika
        /// </summary>
        internal static int IloscUzycTestowUzytkownik
        {
            get
            {
                int licznik;

                try
                {
                    var obiekt = WartoscKlucza(Rejestr.Klucze.User.IloscUzyc);

                    licznik = MaWartoscKlucza(obiekt) ?
                        int.TryParse(Encoding.UTF8.GetString(new Bezpieczenstwo().
                        Odszyfruj((byte[])obiekt, DataProtectionScope.LocalMachine)), out licznik) ?
                        licznik : 0 : 0;


                }
                catch
                {
                    licznik = 0;
                }
                return licznik;
               
            }
            set
            {
                try
                {
                    Zapisz(Rejestr.Klucze.User.IloscUzyc, new Bezpieczenstwo().
                        Zaszyfruj(Encoding.UTF8.GetBytes(value.ToString()), 
                               DataProtectionScope.LocalMachine));
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Data pierwszego wywołania luki
        /// </summary>
        internal static DateTime PierwszeWywolanie
        {
            get
            {
                var data = DateTime.MinValue;
                try
                {
                    var obiekt = WartoscKlucza(Rejestr.Klucze.User.PierwszeWywolanie);

                    data = MaWartoscKlucza(obiekt) ? XmlConvert.ToDateTime(Encoding.UTF8.GetString(new Bezpieczenstwo().
                        Odszyfruj((byte[])obiekt, DataProtectionScope.LocalMachine)),
                        XmlDateTimeSerializationMode.RoundtripKind) : DateTime.MinValue;
                }
                catch
                {
                    data = DateTime.MinValue;
                }
                return data;
            }
            set
            {
                try
                {
                    Zapisz(Rejestr.Klucze.User.PierwszeWywolanie, new Bezpieczenstwo().
                           Zaszyfruj(Encoding.UTF8.GetBytes(XmlConvert.ToString(value, XmlDateTimeSerializationMode.RoundtripKind)),
                           DataProtectionScope.LocalMachine));
                }
                catch
                {
                }
            }
        }

        #endregion

        #region System Wirualny

        /// <summary>
        /// Nazwa systemu wirtualnego
        /// </summary>
        internal static string NazwaSystemuWirtualnego
        {
            get
            {
                var nazwa = string.Empty;
                try
                {
                    var obiekt = WartoscKlucza(Rejestr.Klucze.Machine.NazwaSystemuWirtualnego);

                    nazwa = MaWartoscKlucza(obiekt) ? obiekt.ToString() : string.Empty;


                }
                catch
                {
                    nazwa = string.Empty;
                }
                return nazwa;
            }
            set
            {
                try
                {
                    Zapisz(Rejestr.Klucze.Machine.NazwaSystemuWirtualnego, value);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Ścieżka do instalacji w systemie roboczym
        /// </summary>
        internal static string SLRSciezkaInstalacji
        {
            get
            {
                var wynik = string.Empty;
                try
                {
                    var obiekt = WartoscKlucza(Rejestr.Klucze.Machine.SLRSciezkaInstalacji);

                    wynik = MaWartoscKlucza(obiekt) ? obiekt.ToString() : string.Empty;
                }
                catch
                {
                    wynik = string.Empty;
                }

                return wynik;
            }
            set
            {
                try
                {
                    Zapisz(Rejestr.Klucze.Machine.SLRSciezkaInstalacji, value);
                }
                catch
                { 
                }
            }
        }

        /// <summary>
        /// Parametry kliecka wirtualnego
        /// </summary>
        internal static string SWirtualnySLRParametrKlieckaWirtualnego
        {
            get
            {
                var ciagWynikowy = string.Empty;

                try
                {
                    var wartosc = WartoscKlucza(Rejestr.Klucze.Machine.SLRParametrKlieckaWirtualnego);
                    if (MaWartoscKlucza(wartosc))
                        ciagWynikowy = wartosc.ToString();
                }
                catch
                {
                    ciagWynikowy = string.Empty;
                }
                return ciagWynikowy;
            }
            set
            {
                try
                {
                    Zapisz(Rejestr.Klucze.Machine.SLRParametrKlieckaWirtualnego, value);
                }
                catch
                {
                }
            }
        }

        #endregion

        #region Proces

        /// <summary>
        /// Czyszczenie wszystkich wartości i podkluczy na ścieżce profili
        /// zainstalowanych systemów
        /// </summary>
        internal static void WyczyscProfiLeKluczeZainstalowanychSystemowOperacyjnych()
        {
            var obslugaRejestru = Sciezki.Profil;

            if (!CzySciezkaIstnieje(obslugaRejestru)) return;

            var kluczDoWyczyszczeniaObiekt = obslugaRejestru.KluczGlowny.OpenSubKey(obslugaRejestru.Sciezka, true);

            if (kluczDoWyczyszczeniaObiekt == null) return;

            if (kluczDoWyczyszczeniaObiekt.ValueCount > 0)
            {
                var wartosci = kluczDoWyczyszczeniaObiekt.GetValueNames();

                if (wartosci != null && wartosci.Any())
                {
                    foreach (var wartosc in wartosci)
                    {
                        kluczDoWyczyszczeniaObiekt.DeleteValue(wartosc, false);
                    }
                }
            }

            if (kluczDoWyczyszczeniaObiekt.SubKeyCount <= 0) return;

            var podkluczeNazwy = kluczDoWyczyszczeniaObiekt.GetSubKeyNames();

            if (podkluczeNazwy == null || !podkluczeNazwy.Any()) return;

            foreach (var podklucz in podkluczeNazwy)
            {
                kluczDoWyczyszczeniaObiekt.DeleteSubKeyTree(podklucz);
            }
        }

        /// <summary>
        /// Usunięcie wartości profilu z klucza profili
        /// </summary>
        internal static void WyczyscProfiLe()
        {
            try
            {
                var sciezka = Sciezki.Profil;

                using (var rejestr = sciezka.KluczGlowny.OpenSubKey(sciezka.Sciezka, true))
                {
                    if (rejestr != null)
                        rejestr.DeleteValue(XJNb0Ws1IPHr1BIsjP.xXt8EncJs52fZmINi8.YHaUUFpp1a(18802));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Metoda sprawdza czy ścieżka istnieje
        /// </summary>
        /// <param name="sciezka">Ścieżka do sprawdzenia</param>
        /// <returns>Prawdę jeżeli istnieje, w pp fałsz</returns>
        internal static bool CzySciezkaIstnieje(SciezkaLokalizacja sciezka)
        {
            using (var klucz = sciezka.KluczGlowny.OpenSubKey(sciezka.Sciezka))
                if (klucz == null) return false;
                else return true;
        }

        /// <summary>
        /// Metoda sprawdza czy sekcja jest pusta, czyli nie istnieje
        /// albo nie zawiera ani wartości, ani podkluczy
        /// </summary>
        /// <param name="sekcjaKlucz">Sekcja</param>
        /// <returns>Informacja czy sekcja jest pusta</returns>
        internal static bool CzyMoznaDokonacCzyszczeniaSekcji(SciezkaLokalizacja sekcjaKlucz)
        {
            using (var klucz = sekcjaKlucz.KluczGlowny.OpenSubKey(sekcjaKlucz.Sciezka))
            {
                if (null == klucz) return true;
                if (klucz.ValueCount != 0) return false;
                if (klucz.SubKeyCount != 0) return false;
            }

            return true;
        }
        
        #endregion

        #region Funkcje prywatne

        /// <summary>
        /// Pobranie dowolnej wartości
        /// </summary>
        /// <param name="lokalizacja">Lokalizacja do obsłużenia</param>
        /// <returns>Obiekt wartośći</returns>
        private static object WartoscKlucza(KluczLokalizacja lokalizacja)
        {
            object wartosc = null;

            RegistryKey rejestr = null;
            try
            {
                rejestr = lokalizacja.SciezkaLokalizacja.KluczGlowny.OpenSubKey(
                                                     lokalizacja.SciezkaLokalizacja.Sciezka);

                if (rejestr != null)
                    wartosc = rejestr.GetValue(lokalizacja.Klucz);
                else
                    wartosc = null;
            }
            catch
            {
                wartosc = null;
            }
            finally
            {
                if (rejestr != null) rejestr.Close();
            }

            return wartosc;
        }

        /// <summary>
        /// Metoda sprawdza czy odczytana wartość istnieje i nie jest pusta
        /// </summary>
        /// <param name="obiekt">Odczytana wartość</param>
        /// <returns>Prawdę jeżeli wartość istnieje i nie jest pusta</returns>
        private static bool MaWartoscKlucza(object obiekt)
        {
            return obiekt != null && !string.IsNullOrEmpty(obiekt.ToString());
        }

        /// <summary>
        /// Metoda zapisuje dane
        /// </summary>
        /// <param name="lokalizacja">Lokalizacja do obsłużenia</param>
        /// <param name="wartosc">Wartość danych do zapisu</param>
        private static void Zapisz(KluczLokalizacja lokalizacja, object wartosc)
        {
            RegistryKey rejestr = null;
            try
            {

                var zabezpieczenie = new RegistrySecurity();

                zabezpieczenie.AddAccessRule(new RegistryAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null),
                        RegistryRights.FullControl,
                        InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                        PropagationFlags.None,
                        AccessControlType.Allow));

                rejestr = lokalizacja.SciezkaLokalizacja.KluczGlowny.CreateSubKey(
                           lokalizacja.SciezkaLokalizacja.Sciezka,
                                    RegistryKeyPermissionCheck.ReadWriteSubTree, zabezpieczenie);

                if (rejestr != null)
                    rejestr.SetValue(lokalizacja.Klucz, wartosc);
            }
            finally
            {
                if (rejestr != null) rejestr.Close();
            } 
        }

        /// <summary>
        /// Metoda sprawdza czy dla podanej lokalizacji dostępnej na klucz głównym
        /// można wyspecyfikować tak naprawdę lokalizację na podany prawa w argumencie
        /// metody
        /// </summary>
        /// <param name="lokalizacja">Lokalizacja</param>
        /// <param name="kluczLokalizacji">Ścieżka klucza w lokalizacji</param>
        /// <param name="prawa">Prawa do kluczy, dostępu do wpisów w rejestrze</param>
        /// <returns>Prawdę jeżeli dana lokalizacja dostępna jest w rejestrze 
        /// i jeżeli posiadamy uprawnienia, w pp fałsz
        /// </returns>
        private static bool CzyLokalizacjaDostepna(RegistryKey lokalizacja, string kluczLokalizacji, RegistryRights prawa)
        {
            if (string.IsNullOrEmpty(kluczLokalizacji)) return false;

            bool wynik;

            try
            {
                using (var klucz = lokalizacja.OpenSubKey(kluczLokalizacji,
                    RegistryKeyPermissionCheck.ReadWriteSubTree, prawa))
                {
                    wynik = null != klucz;
                }

            }
            catch
            {
                wynik = false;
            }

            return wynik;
        }

        /// <summary>
        /// Metoda sprawdza prawa do modyfikacji rejestru - za pomocą uprawnień
        /// dla obiektów.
        /// </summary>
        /// <returns>Jeżeli istnieje ścieżka profili, informację czy posiada się do niej pełne prawa,
        /// w pp informację czy na ścieżce zapasowej można tworzyć podklucze</returns>
        internal static bool CzySaPrawaDoRejestru()
        {
            var podstawowa = Sciezki.Profil;
            if (CzySciezkaIstnieje(podstawowa))
                return CzyLokalizacjaDostepna(podstawowa.KluczGlowny, podstawowa.Sciezka, RegistryRights.FullControl);
            var zapasowa = Sciezki.ProfilZapasowy;
            return CzyLokalizacjaDostepna(zapasowa.KluczGlowny, zapasowa.Sciezka, RegistryRights.CreateSubKey);
        }

        #endregion
    }
}
