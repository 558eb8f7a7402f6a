/*
 * Stores program settings, activation data, counters and flags as named registry values, each
 * reached through a Klucze location that supplies a root key, a subkey path and a value name.
 * Reads go through WartoscKlucza, which opens the subkey read-only, returns the raw value or null
 * and closes the key, and MaWartoscKlucza, which treats null and empty text as absent; writes go
 * through Zapisz, which creates or opens the subkey writable and sets the value. Every property
 * getter and setter catches all exceptions, so a failed read gives a fixed default (true or false,
 * 0, empty text, DateTime.MinValue or null) and a failed write is lost without notice. Some values
 * are stored as plain text, "1"/"0" flags, round-trip XML dates or raw bytes, while others are
 * passed through Bezpieczenstwo with DataProtectionScope.LocalMachine before storage and reversed
 * on read. The remaining methods delete values and subkey trees under Sciezki.Profil and check
 * registry access rights.
 */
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
            // Defaults to true when the value is missing, empty, non-numeric or unreadable, so
            // messages stay on until a "0" (or another non-1 number) is written.
            get
            {
                try
                {
                    var obiekt = WartoscKlucza(Rejestr.Klucze.User.AktywacjaWyswietlajKomunikaty);

                    if (!MaWartoscKlucza(obiekt)) return true;

                    int wartosc;

                    // int.TryParse accepts leading zeros and surrounding whitespace, so a stored "
                    // 01" parses to 1 and gives true, while "2" parses and gives false rather than
                    // the default.
                    if (!int.TryParse(obiekt.ToString(), out wartosc)) return true;

                    return wartosc == 1;
                }
                catch
                {
                    return true;
                }
            }
            // Writes "1" or "0" under the user location, the form the getter parses; because
            // errors are swallowed, the caller cannot tell whether the flag was saved.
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
            // Same parsing as the display flag but defaulting to false, so the message counts as
            // not shown until "1" has been stored.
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
            // Stored separately from the first-message flag; setting one leaves the other
            // unchanged.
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
            // Missing, empty, non-numeric or unreadable data all read as false, so a lost write
            // makes the first message look not yet shown.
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
            // Read from the machine location; the result is either a defined RodzajAktywacji
            // member or BRAK_DANYCH.
            get
            {
                RodzajAktywacji wynik;
                try
                {
                    var obiekt = WartoscKlucza(Rejestr.Klucze.Machine.
                        RodzajAktywacjiSystemPlikowy); 

                    if (!MaWartoscKlucza(obiekt)) return RodzajAktywacji.BRAK_DANYCH;

                    int wartosc;

                    // Non-numeric text is turned into 0 instead of returning BRAK_DANYCH, so "abc"
                    // becomes 0 and is accepted only if 0 is a defined member of the enum.
                    if (!int.TryParse(obiekt.ToString(), out wartosc)) wartosc = 0;

                    // Enum.IsDefined with an int checks the exact numeric value, so a stored "7"
                    // that no member has gives BRAK_DANYCH instead of an undefined enum value.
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
                    // Stored as the member's integer text, so a member with value 2 is written as
                    // "2", which the getter parses back to the same member.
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
            // Returns the stored value's ToString text, or empty text when the value is missing,
            // empty or unreadable; empty text therefore means both "not set" and "set to empty".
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
                    // A null value makes SetValue throw inside Zapisz, the exception is swallowed,
                    // and nothing is written, so null cannot be used to clear this entry.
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
            // Same text read as the machine-GUID key, but from its own value, so the two keys are
            // kept and cleared independently.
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
                    // Null is not written, as with the other text setters that call Zapisz
                    // directly.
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
            // Reads and writes the machine location KluczAktywacyjnyDlaWindows; missing, empty or
            // unreadable data gives empty text.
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
            // XmlConvert.ToDateTime with RoundtripKind restores the Kind from the text: a trailing
            // Z gives Utc, an offset is converted to Local time, and no suffix gives Unspecified;
            // unparsable text throws and becomes DateTime.MinValue.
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
            // RoundtripKind writes the Kind into the text (a Z for Utc, an offset for Local,
            // nothing for Unspecified), so the getter returns a value with the same Kind.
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
            // Kept as plain text with no date parsing, unlike the two DateTime properties around
            // it, so its format is whatever the caller wrote.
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
            // Same conversion as the timestamp date property but stored under its own value name,
            // so the two dates do not share storage.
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
            // The cast needs a binary registry value; a text value at this name makes the cast
            // throw and the getter returns null, while an empty binary value is returned as an
            // empty array because a byte array's ToString text is never empty.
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
                    // SetValue with a byte array stores a binary value; null throws inside Zapisz
                    // and is swallowed, so null leaves the old bytes in place.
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
            // Behaves like the activation key bytes: null for missing, non-binary or unreadable
            // data, otherwise the stored array.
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
            // Stored under the user location but protected with the LocalMachine scope; the getter
            // decrypts, decodes UTF-8 and parses an int, and any failure in that chain gives 0.
            get
            {
                int wynik;
                try
                {
                    var obiekt = WartoscKlucza(Rejestr.Klucze.User.
                        IloscZainstalowanychSystemowWindows);

                    if (!MaWartoscKlucza(obiekt)) return 0;

                    int ilosc;

                    // Trace: a setter call with 3 stores the protected UTF-8 bytes of "3"; here
                    // they are decrypted to "3" and parsed to 3, while text that is not an integer
                    // gives 0.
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
                    // The count is written as decimal text before protection, which is the form
                    // the getter parses.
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
            // Decrypted bytes are decoded as UTF-8 and returned as they are; missing data or a
            // failed decryption gives empty text.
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
                    // A null name makes Encoding.GetBytes throw, so nothing is written and the old
                    // value stays.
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
            // bool.TryParse matches "True" and "False" without regard to case, which is what
            // bool.ToString writes in the setter, so these protected flags use that form and not
            // the "1"/"0" of the plain flags.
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
                    // value.ToString() gives "True" or "False", which is then protected and stored
                    // as bytes.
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
            // Same protected "True"/"False" scheme as the shortcut flag; missing, undecryptable or
            // non-boolean data reads as false.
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
            // False is the answer for absent data and for any error, so a caller cannot tell "set
            // to false" from "never stored".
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
            // Protected flag read like the others; only decrypted text that parses as true returns
            // true.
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
            // The last of the protected flags; it uses its own value name and the same
            // LocalMachine scope as the rest.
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
            // Protected counter under the machine location; missing, undecryptable or non-numeric
            // data gives 0, and the same variable receives the parse result and the returned
            // count.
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
                    // The number is written as decimal text before protection, so the getter's
                    // int.TryParse reads it back unchanged.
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
            // Second copy of a use count under its own machine value; nothing in this class
            // compares it with IloscUzycTestow or keeps the two in step.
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
            // The nested conditional gives 0 both when the value is missing and when the decrypted
            // text is not an integer; it is stored under the user location but uses the
            // LocalMachine scope.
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
                    // Writes the count as protected decimal text, the same scheme as the machine
                    // counters.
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
            // Decrypts first, then parses a round-trip XML date; missing data, a failed decryption
            // or bad text all give DateTime.MinValue, which callers can treat as "not recorded".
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
                    // The date is turned into round-trip text, then into UTF-8 bytes, then
                    // protected, which is the exact reverse of the getter's steps.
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
            // Stored as plain text, unlike the protected name of the installed system.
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
            // Plain text path; empty text when missing or unreadable.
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
            // Returns the stored text, or empty text when the value is missing, empty or
            // unreadable.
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
            // Runs without a catch, so errors from opening the key for writing or from deleting
            // propagate to the caller.
            var obslugaRejestru = Sciezki.Profil;

            if (!CzySciezkaIstnieje(obslugaRejestru)) return;

            // Opened writable because values and subkeys are deleted through this handle; a null
            // result means the key vanished or could not be opened, and the method stops.
            var kluczDoWyczyszczeniaObiekt = obslugaRejestru.KluczGlowny.OpenSubKey(obslugaRejestru.Sciezka, true);

            if (kluczDoWyczyszczeniaObiekt == null) return;

            if (kluczDoWyczyszczeniaObiekt.ValueCount > 0)
            {
                var wartosci = kluczDoWyczyszczeniaObiekt.GetValueNames();

                if (wartosci != null && wartosci.Any())
                {
                    foreach (var wartosc in wartosci)
                    {
                        // Passing false means a value that disappears between GetValueNames and
                        // this call is skipped instead of throwing.
                        kluczDoWyczyszczeniaObiekt.DeleteValue(wartosc, false);
                    }
                }
            }

            // Values are removed first; the method then ends early when there are no subkeys,
            // leaving the emptied key in place.
            if (kluczDoWyczyszczeniaObiekt.SubKeyCount <= 0) return;

            var podkluczeNazwy = kluczDoWyczyszczeniaObiekt.GetSubKeyNames();

            if (podkluczeNazwy == null || !podkluczeNazwy.Any()) return;

            foreach (var podklucz in podkluczeNazwy)
            {
                // DeleteSubKeyTree removes each subkey with all its descendants, while the profile
                // key itself stays, now empty.
                kluczDoWyczyszczeniaObiekt.DeleteSubKeyTree(podklucz);
            }
        }

        /// <summary>
        /// Usunięcie wartości profilu z klucza profili
        /// </summary>
        internal static void WyczyscProfiLe()
        {
            // Deletes a single value whose name comes from the call on the following line; without
            // the throw flag a missing value throws, and the catch absorbs that along with any
            // access error.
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
            // Opens read-only only to test existence; the key is disposed at once, and an
            // exception such as a SecurityException is not caught here.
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
            // A missing key counts as cleanable, so true means "nothing stored", not "key present
            // and empty".
            using (var klucz = sekcjaKlucz.KluczGlowny.OpenSubKey(sekcjaKlucz.Sciezka))
            {
                if (null == klucz) return true;
                // Any value or any subkey makes the section non-empty; both counts must be zero
                // for true.
                if (klucz.ValueCount != 0) return false;
                if (klucz.SubKeyCount != 0) return false;
            }

            return true;
        }
        
        #endregion

        #region Dane aktywacji

        // Każda dana aktywacji ma własną wartość pod kluczem usługi (HKLM): teksty i liczby
        // jako tekst, flagi jako "1"/"0", daty w formacie XmlConvert RoundtripKind, skróty binarnie.
        internal static string rebrzase5o() { return OdczytajTekst(Klucze.Machine.Nazwisko); }
        /// <summary>
        /// Each accessor here maps one typed read or write onto one machine value through the
        /// private helpers, with no error handling of its own beyond theirs.
        /// </summary>
        internal static string FNTrNfVYwa() { return OdczytajTekst(Klucze.Machine.Imie); }
        internal static string OW3aW8GwuP() { return OdczytajTekst(Klucze.Machine.Firma); }
        internal static string U1ragTyl0i() { return OdczytajTekst(Klucze.Machine.Email); }
        internal static string SlOa6lOKti() { return OdczytajTekst(Klucze.Machine.Klucz); }
        internal static string GgNa2SQj1E() { return OdczytajTekst(Klucze.Machine.KluczStart); }
        internal static string TcxaD8VTQr() { return OdczytajTekst(Klucze.Machine.UidEmailWeryfikacja); }
        /// <summary>
        /// Returns empty text when no user name is stored, the same as for every text accessor in
        /// this group.
        /// </summary>
        internal static string PobierzUzytkownika() { return OdczytajTekst(Klucze.Machine.Uzytkownik); }
        /// <summary>
        /// Writes go through ZapiszWartosc, so null is stored as empty text and read back as empty
        /// text, and failures are silent.
        /// </summary>
        internal static void xEcaF8O97R(string v) { ZapiszWartosc(Klucze.Machine.Nazwisko, v); }
        internal static void RekrQ9uUA8(string v) { ZapiszWartosc(Klucze.Machine.Imie, v); }
        internal static void SRIaosHraE(string v) { ZapiszWartosc(Klucze.Machine.Firma, v); }
        internal static void bkwa83MCxy(string v) { ZapiszWartosc(Klucze.Machine.Email, v); }
        internal static void wRkaXFT992(string v) { ZapiszWartosc(Klucze.Machine.Klucz, v); }
        internal static void yUOa9KNsLB(string v) { ZapiszWartosc(Klucze.Machine.KluczStart, v); }
        internal static void LiBabyXsy6(string v) { ZapiszWartosc(Klucze.Machine.UidEmailWeryfikacja, v); }
        internal static void LXuaj4lkwE(string v) { ZapiszWartosc(Klucze.Machine.Uzytkownik, v); }
        /// <summary>
        /// OdczytajLiczbe gives 0 for missing and for non-numeric text, so a stored "0" cannot be
        /// told apart from no value.
        /// </summary>
        internal static int nEDaxBbxuP() { return OdczytajLiczbe(Klucze.Machine.IdUser); }
        internal static int eRZamTg8cT() { return OdczytajLiczbe(Klucze.Machine.IdEmailWeryfikacja); }
        internal static int XBTaBat6TO() { return OdczytajLiczbe(Klucze.Machine.LicznikUruchomien); }
        /// <summary>
        /// Integers are written as their ToString text, which OdczytajLiczbe reads back with
        /// int.TryParse.
        /// </summary>
        internal static void QHpaybXHwm(int v) { ZapiszWartosc(Klucze.Machine.IdUser, v.ToString()); }
        internal static void Pq3apaisHv(int v) { ZapiszWartosc(Klucze.Machine.IdEmailWeryfikacja, v.ToString()); }
        internal static void pNVaieNhSk(int v) { ZapiszWartosc(Klucze.Machine.LicznikUruchomien, v.ToString()); }
        /// <summary>
        /// Only the exact text "1" is true; "True", " 1" or a missing value all read as false.
        /// </summary>
        internal static bool QryasW1wiy() { return OdczytajFlage(Klucze.Machine.EmailJestZweryfikowany); }
        internal static bool PTbaJs0ohq() { return OdczytajFlage(Klucze.Machine.ZgodaPrzetwarzanie); }
        internal static bool vb5a4f5vSJ() { return OdczytajFlage(Klucze.Machine.ZgodaOtrzymywanieInni); }
        internal static bool G6OaRieRiX() { return OdczytajFlage(Klucze.Machine.ZgodaOtrzymywanieNordazo); }
        internal static bool sdiaK90cUV() { return OdczytajFlage(Klucze.Machine.OstatniaWeryfikacjaPrawidlowa); }
        /// <summary>
        /// Flags are written as "1" or "0", matching OdczytajFlage.
        /// </summary>
        internal static void jKiaPOAe2a(bool v) { ZapiszWartosc(Klucze.Machine.EmailJestZweryfikowany, v ? "1" : "0"); }
        internal static void sM2ady0EES(bool v) { ZapiszWartosc(Klucze.Machine.ZgodaPrzetwarzanie, v ? "1" : "0"); }
        internal static void F5KakOIMFD(bool v) { ZapiszWartosc(Klucze.Machine.ZgodaOtrzymywanieInni, v ? "1" : "0"); }
        internal static void p6ca0sPd6Y(bool v) { ZapiszWartosc(Klucze.Machine.ZgodaOtrzymywanieNordazo, v ? "1" : "0"); }
        internal static void VNha3FYk2E(bool v) { ZapiszWartosc(Klucze.Machine.OstatniaWeryfikacjaPrawidlowa, v ? "1" : "0"); }
        /// <summary>
        /// A missing date gives empty text, which XmlConvert rejects, so OdczytajDate returns
        /// DateTime.MinValue.
        /// </summary>
        internal static DateTime BXUalwhAQR() { return OdczytajDate(Klucze.Machine.DataOd); }
        internal static DateTime jkBav9OxP4() { return OdczytajDate(Klucze.Machine.DataDo); }
        /// <summary>
        /// Dates use round-trip XML text so the Kind survives a write and read.
        /// </summary>
        internal static void ytMarMHFhk(DateTime v) { ZapiszWartosc(Klucze.Machine.DataOd, XmlConvert.ToString(v, XmlDateTimeSerializationMode.RoundtripKind)); }
        internal static void mgFaEd9sHd(DateTime v) { ZapiszWartosc(Klucze.Machine.DataDo, XmlConvert.ToString(v, XmlDateTimeSerializationMode.RoundtripKind)); }
        /// <summary>
        /// OdczytajBajty returns null for a missing or non-binary value without throwing, and an
        /// empty binary value comes back as an empty array.
        /// </summary>
        internal static byte[] EhYa7DxUNR() { return OdczytajBajty(Klucze.Machine.SkrotDanychAktywacji); }
        internal static byte[] rkLaOG8CxI() { return OdczytajBajty(Klucze.Machine.OstatnieUruchomienie); }
        /// <summary>
        /// Passing null stores an empty string through ZapiszWartosc, which OdczytajBajty then
        /// reads as null because it is not a byte array.
        /// </summary>
        internal static void dh3aw6VQwv(byte[] v) { ZapiszWartosc(Klucze.Machine.SkrotDanychAktywacji, v); }
        internal static void Kmpa1qJFpZ(byte[] v) { ZapiszWartosc(Klucze.Machine.OstatnieUruchomienie, v); }
        /// <summary>
        /// Usunięcie danych aktywacji z rejestru (nazwa użytkownika i licznik uruchomień zostają)
        /// </summary>
        internal static void PdcrK6fRkC()
        {
            // The list includes RodzajAktywacjiSystemPlikowy, so after this runs the
            // RodzajAktywacji property reads BRAK_DANYCH.
            foreach (var klucz in new[] { Klucze.Machine.RodzajAktywacjiSystemPlikowy, Klucze.Machine.Nazwisko,
                Klucze.Machine.Imie, Klucze.Machine.Firma, Klucze.Machine.Email, Klucze.Machine.Klucz,
                Klucze.Machine.KluczStart, Klucze.Machine.IdUser, Klucze.Machine.IdEmailWeryfikacja,
                Klucze.Machine.UidEmailWeryfikacja, Klucze.Machine.EmailJestZweryfikowany,
                Klucze.Machine.ZgodaPrzetwarzanie, Klucze.Machine.ZgodaOtrzymywanieNordazo,
                Klucze.Machine.ZgodaOtrzymywanieInni, Klucze.Machine.DataOd, Klucze.Machine.DataDo,
                Klucze.Machine.SkrotDanychAktywacji, Klucze.Machine.OstatnieUruchomienie,
                Klucze.Machine.OstatniaWeryfikacjaPrawidlowa })
            {
                // Each location's key is opened writable on its own and closed after use; a
                // missing key is skipped, and the false argument ignores missing values, but an
                // access error is not caught and stops the loop, leaving later values in place.
                using (var rejestr = klucz.SciezkaLokalizacja.KluczGlowny.OpenSubKey(klucz.SciezkaLokalizacja.Sciezka, true))
                {
                    if (rejestr != null)
                        rejestr.DeleteValue(klucz.Klucz, false);
                }
            }
        }

        /// <summary>
        /// Wyczyszczenie danych aktywacji w rejestrze
        /// </summary>
        internal static void OZ2r3ORYvI()
        {
            // Only delegates, so both names clear the same set of values.
            PdcrK6fRkC();
        }

        #endregion

        #region Przypomnienia i aktualizacje

        /// <summary>
        /// Czy pokazywać przypomnienie o końcu aktywacji; przy braku wpisu fałsz
        /// </summary>
        internal static bool RhZrZWJDj4() { return OdczytajFlage(Klucze.User.PokazujProgramAktualizujacy); }
        /// <summary>
        /// Writes "1" or "0", which RhZrZWJDj4 reads back through OdczytajFlage.
        /// </summary>
        internal static void UstawPokazujProgramaAktualizujacego(bool v) { ZapiszWartosc(Klucze.User.PokazujProgramAktualizujacy, v ? "1" : "0"); }

        /// <summary>
        /// Czy sprawdzać dostępność aktualizacji po uruchomieniu programu; przy braku wpisu prawda
        /// </summary>
        internal static bool CzySprawdzacAutomatyczniePoUruchomieniu()
        {
            // Any text other than "0" gives true, including missing or empty data and text such as
            // "false", so only an explicit "0" turns the check off.
            return OdczytajTekst(Klucze.User.SprawdzajAutomatyczniePoUruchomieniu) != "0";
        }
        internal static void UstawCzySprawdzacAutomatyczniePoUruchomieniu(bool v) { ZapiszWartosc(Klucze.User.SprawdzajAutomatyczniePoUruchomieniu, v ? "1" : "0"); }

        #endregion

        #region Funkcje prywatne

        /// <summary>
        /// Odczyt wartości tekstowej; przy braku wpisu pusty tekst
        /// </summary>
        private static string OdczytajTekst(KluczLokalizacja lokalizacja)
        {
            // Returns the value's ToString text, so a binary value would come back as its type
            // name text, not its bytes.
            var obiekt = WartoscKlucza(lokalizacja);
            return MaWartoscKlucza(obiekt) ? obiekt.ToString() : string.Empty;
        }

        private static int OdczytajLiczbe(KluczLokalizacja lokalizacja)
        {
            int wartosc;
            // Parsing failure and absence both give 0.
            return int.TryParse(OdczytajTekst(lokalizacja), out wartosc) ? wartosc : 0;
        }

        private static bool OdczytajFlage(KluczLokalizacja lokalizacja)
        {
            // Exact comparison with "1", so the flag is true only for that stored text.
            return OdczytajTekst(lokalizacja) == "1";
        }

        private static DateTime OdczytajDate(KluczLokalizacja lokalizacja)
        {
            try
            {
                // Empty or malformed text makes ToDateTime throw, which the catch turns into
                // DateTime.MinValue.
                return XmlConvert.ToDateTime(OdczytajTekst(lokalizacja), XmlDateTimeSerializationMode.RoundtripKind);
            }
            catch
            {
                return DateTime.MinValue;
            }
        }

        private static byte[] OdczytajBajty(KluczLokalizacja lokalizacja)
        {
            // The as-cast yields null instead of throwing for a missing value or one of another
            // type.
            return WartoscKlucza(lokalizacja) as byte[];
        }

        /// <summary>
        /// Zapis wartości bez zgłaszania błędu, jak we właściwościach powyżej (null zapisuje się jako pusty tekst)
        /// </summary>
        private static void ZapiszWartosc(KluczLokalizacja lokalizacja, object wartosc)
        {
            try
            {
                // Zapisz may throw (no access, bad value), and the catch discards it so the
                // accessor methods stay silent like the properties.
                Zapisz(lokalizacja, wartosc ?? string.Empty);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Pobranie dowolnej wartości
        /// </summary>
        /// <param name="lokalizacja">Lokalizacja do obsłużenia</param>
        /// <returns>Obiekt wartośći</returns>
        private static object WartoscKlucza(KluczLokalizacja lokalizacja)
        {
            // Opens the subkey read-only and returns the raw value, or null when the key or name
            // is missing or any error occurs; the key is closed in finally on every path.
            object wartosc = null;

            RegistryKey rejestr = null;
            try
            {
                rejestr = lokalizacja.SciezkaLokalizacja.KluczGlowny.OpenSubKey(
                                                     lokalizacja.SciezkaLokalizacja.Sciezka);

                // GetValue returns null for a missing value name, which MaWartoscKlucza then
                // treats as absent.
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
            // A byte array or a number is always present here because its ToString text is not
            // empty; only null and empty strings count as missing.
            return obiekt != null && !string.IsNullOrEmpty(obiekt.ToString());
        }

        /// <summary>
        /// Metoda zapisuje dane
        /// </summary>
        /// <param name="lokalizacja">Lokalizacja do obsłużenia</param>
        /// <param name="wartosc">Wartość danych do zapisu</param>
        private static void Zapisz(KluczLokalizacja lokalizacja, object wartosc)
        {
            // Has no catch, so any error reaches the caller, and every caller in this class wraps
            // the call in its own empty catch.
            RegistryKey rejestr = null;
            try
            {

                var zabezpieczenie = new RegistrySecurity();

                zabezpieczenie.AddAccessRule(new RegistryAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null),
                        RegistryRights.FullControl,
                        InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                        PropagationFlags.None,
                        AccessControlType.Allow));

                // CreateSubKey opens the key if it exists or creates every missing level of the
                // path, and ReadWriteSubTree makes the returned handle writable.
                rejestr = lokalizacja.SciezkaLokalizacja.KluczGlowny.CreateSubKey(
                           lokalizacja.SciezkaLokalizacja.Sciezka,
                                    RegistryKeyPermissionCheck.ReadWriteSubTree, zabezpieczenie);

                // SetValue infers the registry kind from the object: a string is stored as text
                // and a byte array as binary; a null value throws.
                if (rejestr != null)
                    rejestr.SetValue(lokalizacja.Klucz, wartosc);
            }
            finally
            {
                // Closing in finally releases the handle even when SetValue throws.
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
            // An empty path returns false without touching the registry.
            if (string.IsNullOrEmpty(kluczLokalizacji)) return false;

            bool wynik;

            try
            {
                // Requesting the given rights makes OpenSubKey throw when access is denied, which
                // the catch turns into false; a missing key gives null and also false.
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
            // If the profile path exists, full control over it is required; otherwise the answer
            // depends on whether subkeys can be created on the backup path.
            var podstawowa = Sciezki.Profil;
            // The existence test opens the key without a catch, so an error during that check
            // propagates out of this method.
            if (CzySciezkaIstnieje(podstawowa))
                return CzyLokalizacjaDostepna(podstawowa.KluczGlowny, podstawowa.Sciezka, RegistryRights.FullControl);
            var zapasowa = Sciezki.ProfilZapasowy;
            // Only CreateSubKey rights are asked for on the backup path, a narrower test than the
            // full control required on the primary one.
            return CzyLokalizacjaDostepna(zapasowa.KluczGlowny, zapasowa.Sciezka, RegistryRights.CreateSubKey);
        }

        #endregion
    }
}
