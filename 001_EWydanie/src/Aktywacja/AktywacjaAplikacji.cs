/*
 * Activates the application's subscription licence through the AppReg web service and keeps the
 * resulting data in the registry through Rejestr.ObslugaRejestru. PobierzInformacje reads the
 * stored fields and, when asked, checks them against a stored hash and a stored last-run time.
 * Zapisz writes a service reply back and re-reads it to confirm the write. Aktywuj, Deaktywuj,
 * DeaktywujPoCichu and the background SprawdzAktywacje each send an AktywacjaAplikacjiInfo to the
 * service. They accept a successful reply only if ObliczSumeKontrolna, computed locally over the
 * same fields, equals the checksum the service returned, and they report results through
 * MyInfoDialog boxes or, for the background check, through the main window.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;

namespace EWydanie.Aktywacja
{
    /// <summary>
    /// Methods that need registry data without a window (SprawdzAktywacje, Aktywuj) simply build a
    /// new instance. The main window given to a constructor only decides where background check
    /// results are delivered.
    /// </summary>
    public class AktywacjaAplikacji
    {
        /// <summary>
        /// Cel wygenerowania sumy kontrolnej
        /// </summary>
        private enum CelSumyKontrolnej
        {
            /// <summary>
            /// The integer value of each member is concatenated into the checksum text in
            /// ObliczSumeKontrolna, so renumbering a member changes its checksum and breaks
            /// agreement with the service.
            /// </summary>
            Deaktywacja = 3,
            Weryfikacja = 4,
            WeryfikacjaEmail = 5,
            PotwierdzenieEmail = 6,
            Aktywacja = 7
        }

        /// <summary>
        /// Okno glowne
        /// </summary>
        private readonly OknoGlowne _oknoGlowne = null;
        /// <summary>
        /// Informacje aktywacyjne
        /// </summary>
        private readonly Okna.OknoAktywacjaInformacja _okno = null;

        /// <summary>
        /// Every constructor sets this once from the endpoint address configured for a newly
        /// created service client. It is used only as the target of
        /// InternetConnection.SprawdzPolaczenie before service calls.
        /// </summary>
        private string _urlServices;
        /// <summary>
        /// Watek do sprawdzania informacji aktywacyjnych
        /// </summary>
        private Thread _threadCheck;
        /// <summary>
        /// Delegat dla wyniku sprawdzania informacji aktywacyjnych
        /// </summary>
        /// <param name="komunikat">Informacje aktywacyjne</param>
        public delegate void DelegateCheckActivationFinished(AktywacjaWebService.KomunikatAktywacja komunikat);
        /// <summary>
        /// Delegat dla wyniku sprawdzania informacji aktywacyjnych
        /// </summary>
        /// <param name="komunikat">Informacje aktywacyjne</param>
        public delegate void DelegateCheckEmailVerificationFinished(AktywacjaWebService.KomunikatAktywacja komunikat);
        /// <summary>
        /// Konstruktor domyslny
        /// </summary>
        public AktywacjaAplikacji()
        {
            AktywacjaWebService.AppRegPortTypeClient client = new AktywacjaWebService.AppRegPortTypeClient();
            _urlServices = client.Endpoint.Address.Uri.AbsoluteUri;
            _oknoGlowne = null;
        }
        /// <summary>
        /// Konstruktor wykorzystujacy okno glowne
        /// </summary>
        public AktywacjaAplikacji(OknoGlowne okno)
        {
            AktywacjaWebService.AppRegPortTypeClient client = new AktywacjaWebService.AppRegPortTypeClient();
            _urlServices = client.Endpoint.Address.Uri.AbsoluteUri;
            // With the main window set, results of the background check in SprawdzAktywacje are
            // passed to it; the other constructors leave it null, and those results are then
            // dropped.
            this._oknoGlowne = okno;
        }
        /// <summary>
        /// Konstruktor wykorzystujacy okno informacji
        /// </summary>
        public AktywacjaAplikacji(Okna.OknoAktywacjaInformacja okno)
        {
            AktywacjaWebService.AppRegPortTypeClient client = new AktywacjaWebService.AppRegPortTypeClient();
            _urlServices = client.Endpoint.Address.Uri.AbsoluteUri;
            this._okno = okno;
        }
        /// <summary>
        /// Ladowanie informacji aktywacyjnych z rejestru
        /// </summary>
        /// <param name="sprawdzPoprawnosc">Czy sprawdzic zgodnosc danych z kluczem zapisanym w rejestrze</param>
        /// <returns>Informacje aktywacyjne</returns>
        internal AktywacjaWebService.AktywacjaAplikacjiInfo PobierzInformacje(bool sprawdzPoprawnosc)
        {
            // Every field is loaded from the registry first, so with sprawdzPoprawnosc false the
            // caller gets exactly what is stored, even partially filled or edited data.
            AktywacjaWebService.AktywacjaAplikacjiInfo info = new AktywacjaWebService.AktywacjaAplikacjiInfo();
            info.RodzajAktywacjiInt = (int)Rejestr.ObslugaRejestru.RodzajAktywacji;
            info.Nazwisko = Rejestr.ObslugaRejestru.rebrzase5o();
            info.Imie = Rejestr.ObslugaRejestru.FNTrNfVYwa();
            info.Firma = Rejestr.ObslugaRejestru.OW3aW8GwuP();
            info.Email = Rejestr.ObslugaRejestru.U1ragTyl0i();
            info.Klucz = Rejestr.ObslugaRejestru.SlOa6lOKti();
            info.KluczStart = Rejestr.ObslugaRejestru.GgNa2SQj1E();
            info.IdUser = Rejestr.ObslugaRejestru.nEDaxBbxuP();
            info.IdEmailWeryfikacja = Rejestr.ObslugaRejestru.eRZamTg8cT();
            info.UidEmailWeryfikacja = Rejestr.ObslugaRejestru.TcxaD8VTQr();
            info.EmailJestZweryfikowany = Rejestr.ObslugaRejestru.QryasW1wiy();
            info.ZgodaPrzetwarzanie = Rejestr.ObslugaRejestru.PTbaJs0ohq();
            info.ZgodaOtrzymywanieInni = Rejestr.ObslugaRejestru.vb5a4f5vSJ();
            info.ZgodaOtrzymywanieNordazo = Rejestr.ObslugaRejestru.G6OaRieRiX();
            info.DataOd = Rejestr.ObslugaRejestru.BXUalwhAQR();
            info.DataDo = Rejestr.ObslugaRejestru.jkBav9OxP4();

            if (!sprawdzPoprawnosc)
                return info;

            // Without a stored key there is nothing to check, so a blank info object stands for
            // "not activated". In every failing case callers get an empty object, never null.
            if (string.IsNullOrEmpty(info.Klucz))
                return new AktywacjaWebService.AktywacjaAplikacjiInfo();

            // The control data rebuilt from the loaded fields must hash to the bytes returned by
            // EhYa7DxUNR; if any field that ZlozDaneKontrolne uses was changed, the bytes differ
            // and the data is discarded.
            if (!this.CzyZgodneZKluczem(info, Rejestr.ObslugaRejestru.EhYa7DxUNR()))
                return new AktywacjaWebService.AktywacjaAplikacjiInfo();

            // The clock check below runs only when RodzajAktywacjiInt equals 2 and StanAktywacji
            // is AKTYWNA; every other record that passed the hash check is returned as it is.
            if (info.RodzajAktywacjiInt != 2 || info.StanAktywacji != Enums.StanAktywacji.AKTYWNA)
                return info;

            try
            {
                // The stored last-run time is decrypted with machine scope, decoded as UTF-8 and
                // parsed in round-trip mode, so its DateTimeKind is kept. A missing or corrupt
                // value throws and ends in the outer catch.
                Secure.Bezpieczenstwo secure = new Secure.Bezpieczenstwo();
                //data ostatniego uruchomienia pozniejsza niz biezaca oznacza cofniecie zegara
                if (System.Xml.XmlConvert.ToDateTime(System.Text.Encoding.UTF8.GetString(secure.Odszyfruj(Rejestr.ObslugaRejestru.rkLaOG8CxI(), System.Security.Cryptography.DataProtectionScope.LocalMachine)), System.Xml.XmlDateTimeSerializationMode.RoundtripKind) > DateTime.Now)
                {
                    // This branch writes nothing to the registry, so the check keeps failing on
                    // each call until the clock passes the stored time. For example, with a stored
                    // 10:00, a start at 09:30 gets empty info and a start at 10:01 passes.
                    info = new AktywacjaWebService.AktywacjaAplikacjiInfo();
                }
                else
                {
                    try
                    {
                        // Otherwise the stored time moves forward to now, in the same encrypted
                        // round-trip form, so the next start is compared with this one. A failed
                        // write is ignored and the checked data is still returned.
                        Rejestr.ObslugaRejestru.Kmpa1qJFpZ(secure.Zaszyfruj(System.Text.Encoding.UTF8.GetBytes(System.Xml.XmlConvert.ToString(DateTime.Now, System.Xml.XmlDateTimeSerializationMode.RoundtripKind)), System.Security.Cryptography.DataProtectionScope.LocalMachine));
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception e)
            {
                // A decryption or parse failure is handled like a clock rollback: the user sees an
                // error box and the caller gets empty info.
                info = new AktywacjaWebService.AktywacjaAplikacjiInfo();
                MyInfoDialog.MyError.Pokaz(EWydanie.Teksty.Bledy.Aktywacja.BladWeryfikacjaDanychAktywacji, ExceptionExtensionProject.ExceptionExtension.ErrorInfo(e), MyInfoDialog.Teksty.NapisyOk.ZamknijOkno);
            }
            return info;
        }
        /// <summary>
        /// Sprawdzenie, czy skrot informacji aktywacyjnych jest zgodny z wartoscia zapisana w rejestrze
        /// </summary>
        /// <param name="info">Informacje aktywacyjne</param>
        /// <param name="zapisane">Wartosc pobrana z rejestru</param>
        /// <returns>czy informacje sa identyczne z pobranymi z rejestru</returns>
        private bool CzyZgodneZKluczem(AktywacjaWebService.AktywacjaAplikacjiInfo info, byte[] zapisane)
        {
            // Returns true only when the hash of info.ZlozDaneKontrolne() has the same length and
            // bytes as zapisane. Blank or whitespace-only control data, a null or empty zapisane,
            // or an empty hash all count as a mismatch.
            string klucz_a_pobrany_za_pomoca = info.ZlozDaneKontrolne();

            if (string.IsNullOrEmpty(klucz_a_pobrany_za_pomoca.Trim()) || zapisane == null || zapisane.Length == 0)
                return false;
            byte[] klucz = Secure.Bezpieczenstwo.iWark6HNlb(klucz_a_pobrany_za_pomoca);
            if (klucz == null || klucz.Length == 0 || klucz.Length != zapisane.Length)
                return false;

            // Bytes are compared in order, and the loop returns false at the first position that
            // differs.
            for (int i = 0; i < zapisane.Length; i++)
            {
                if (zapisane[i] != klucz[i])
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Zapisanie informacji aktywacyjnych w rejestrze
        /// </summary>
        /// <param name="info">Informacje aktywacyjny</param>
        /// <returns>Czy informacje udalo sie zapisac w rejestrze</returns>
        private bool Zapisz(AktywacjaWebService.AktywacjaAplikacjiInfo info)
        {
            bool wykonano = false;
            try
            {
                // The hash is computed once from the reply's control data. It is written to the
                // registry below and then used again to check the read-back.
                byte[] klucz = EWydanie.Secure.Bezpieczenstwo.iWark6HNlb(info.ZlozDaneKontrolne());
                if (this.CzyZgodneZKluczem(info, klucz))
                {
                    // Fields are written one by one. If the read-back check below throws, the
                    // fields already written are not restored, and the method only returns false.
                    Rejestr.ObslugaRejestru.RodzajAktywacji = (Enums.RodzajAktywacji)info.RodzajAktywacjiInt;
                    Rejestr.ObslugaRejestru.bkwa83MCxy(info.Email);
                    Rejestr.ObslugaRejestru.xEcaF8O97R(info.Nazwisko);
                    Rejestr.ObslugaRejestru.QHpaybXHwm(info.IdUser);
                    Rejestr.ObslugaRejestru.RekrQ9uUA8(info.Imie);
                    Rejestr.ObslugaRejestru.SRIaosHraE(info.Firma);
                    Rejestr.ObslugaRejestru.wRkaXFT992(info.Klucz);
                    Rejestr.ObslugaRejestru.dh3aw6VQwv(klucz);
                    Rejestr.ObslugaRejestru.yUOa9KNsLB(info.KluczStart);
                    Rejestr.ObslugaRejestru.Pq3apaisHv(info.IdEmailWeryfikacja);
                    Rejestr.ObslugaRejestru.LiBabyXsy6(info.UidEmailWeryfikacja);
                    Rejestr.ObslugaRejestru.jKiaPOAe2a(info.EmailJestZweryfikowany);
                    Rejestr.ObslugaRejestru.sM2ady0EES(info.ZgodaPrzetwarzanie);
                    Rejestr.ObslugaRejestru.p6ca0sPd6Y(info.ZgodaOtrzymywanieNordazo);
                    Rejestr.ObslugaRejestru.F5KakOIMFD(info.ZgodaOtrzymywanieInni);
                    // Both flags are cleared on every save that gets this far, whatever the reply
                    // contains.
                    Rejestr.ObslugaRejestru.AktywacjaBylPierwszyKomunikatZblizajacySieKoniecAktywacji = false;
                    Rejestr.ObslugaRejestru.UstawPokazujProgramaAktualizujacego(false);
                    Rejestr.ObslugaRejestru.LXuaj4lkwE(info.Uzytkownik);
                    // The current time is stored encrypted through the same call PobierzInformacje
                    // uses, so the clock-rollback check there has a starting value no later than
                    // now.
                    Rejestr.ObslugaRejestru.Kmpa1qJFpZ(new EWydanie.Secure.Bezpieczenstwo().Zaszyfruj(System.Text.Encoding.UTF8.GetBytes(System.Xml.XmlConvert.ToString(DateTime.Now, System.Xml.XmlDateTimeSerializationMode.RoundtripKind)), System.Security.Cryptography.DataProtectionScope.LocalMachine));
                    Rejestr.ObslugaRejestru.ytMarMHFhk(info.DataOd);
                    Rejestr.ObslugaRejestru.mgFaEd9sHd(info.DataDo);
                    // Reloading through PobierzInformacje(true) runs the full check path, so the
                    // save counts only if the data read back hashes to the same bytes; otherwise
                    // an exception is raised and reported below.
                    if (this.CzyZgodneZKluczem(PobierzInformacje(true), klucz))
                    {
                        wykonano = true;
                    }
                    else
                    {
                        throw new ArgumentException(EWydanie.Teksty.Bledy.Aktywacja.BladNiezgodnoscDanychAktywacyjnychIWartosciSecure);
                    }
                }
                else
                {
                    throw new ArgumentException(EWydanie.Teksty.Bledy.Aktywacja.BladNiezgodnoscDanychAktywacyjnychIWartosciSecure);
                }
            }
            catch (Exception e)
            {
                wykonano = false;
                // Every failure ends here, including both mismatch exceptions: one error box is
                // shown and false is returned.
                MyInfoDialog.MyError.Pokaz(EWydanie.Teksty.Bledy.Aktywacja.BladZapisDanychAktywacyjnych, ExceptionExtensionProject.ExceptionExtension.ErrorInfo(e), MyInfoDialog.Teksty.NapisyOk.ZamknijOkno);
            }
            return wykonano;
        }
        /// <summary>
        /// Usuniecie informacji aktywacyjnych z rejestru
        /// </summary>
        /// <param name="bezKomunikatu">Czy pominac komunikat o bledzie</param>
        private void UsunDaneAktywacyjne(bool bezKomunikatu)
        {
            try
            {
                // Errors are shown unless bezKomunikatu is set, and they are never rethrown, so
                // callers cannot tell whether the removal succeeded.
                Rejestr.ObslugaRejestru.PdcrK6fRkC();
            }
            catch (Exception e)
            {
                if (!bezKomunikatu)
                    MyInfoDialog.MyError.Pokaz(EWydanie.Teksty.Bledy.Aktywacja.BladUsuwanieDanychAktywacyjnych, (string)ExceptionExtensionProject.ExceptionExtension.ErrorInfo(e), MyInfoDialog.Teksty.NapisyOk.ZamknijOkno);
            }
        }
        /// <summary>
        /// Wyczyszczenie informacji aktywacyjnych w rejestrze
        /// </summary>
        private void WyczyscRejestr()
        {
            try
            {
                // Unlike UsunDaneAktywacyjne, this calls OZ2r3ORYvI and suppresses every error
                // without a message. DeaktywujPoCichu is its only caller.
                Rejestr.ObslugaRejestru.OZ2r3ORYvI();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Generowanie nowego klucza
        /// </summary>
        /// <returns>Klucz</returns>
        private string GenerujKlucz()
        {
            // A new GUID joined with the current local time is hashed, so each call gets a
            // different input. BitConverter.ToString keeps its hyphens; for example, bytes
            // 0xAB,0x01 become "ab-01" after lowercasing.
            return BitConverter.ToString(Secure.Bezpieczenstwo.iWark6HNlb(Guid.NewGuid().ToString() + DateTime.Now.ToString())).ToLower();
        }
        /// <summary>
        /// Generowanie klucza na podstawie klucza sprzetowego
        /// </summary>
        /// <returns>Tekstowa postac klucza</returns>
        private string PobierzIdProcesora()
        {
            string ret = string.Empty;
            try
            {
                // Each object returned by the query overwrites ret, so the last one's value is
                // returned. No results leave string.Empty, and any WMI error or a null ProcessorId
                // (whose ToString throws) also gives string.Empty.
                using (System.Management.ManagementObjectCollection.ManagementObjectEnumerator enumerator =
                    new System.Management.ManagementObjectSearcher(EWydanie.Teksty.Informacje.Inne.ManagementScope).Get().GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        System.Management.ManagementObject managementObject = (System.Management.ManagementObject)enumerator.Current;
                        ret = managementObject["ProcessorId"].ToString();
                    }
                }
            }
            catch
            {
                ret = string.Empty;
            }
            return ret;
        }
        /// <summary>
        /// Generowanie klucza na podstawie klucza sprzetowego
        /// </summary>
        /// <returns>Tekstowa postac klucza</returns>
        private string PobierzWlasciwoscBios()
        {
            string result = string.Empty;
            try
            {
                // The property is read from one fixed Win32_BIOS instance. Any failure, such as a
                // missing instance or a missing property, returns string.Empty.
                System.Management.ManagementObject managementObject = new System.Management.ManagementObject("Win32_BIOS.Name='ABC'");
                managementObject.Get();
                result = managementObject[EWydanie.Teksty.Informacje.Inne.GetElementProperty].ToString();
            }
            catch
            {
                result = string.Empty;
            }
            return result;
        }
        /// <summary>
        /// Generowanie klucza na podstawie klucza sprzetowego
        /// </summary>
        /// <returns>Tekstowa postac klucza</returns>
        private string PobierzWlasciwoscSprzetu()
        {
            string result = string.Empty;
            try
            {
                // Works the same way as PobierzIdProcesora but reads the property named by
                // GetElementProperty: the last object wins, and errors give string.Empty.
                using (System.Management.ManagementObjectCollection.ManagementObjectEnumerator enumerator = new System.Management.ManagementObjectSearcher(EWydanie.Teksty.Informacje.Inne.ManagementScope).Get().GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        result = enumerator.Current[EWydanie.Teksty.Informacje.Inne.GetElementProperty].ToString();
                    }
                }
            }
            catch
            {
                result = string.Empty;
            }
            return result;
        }
        /// <summary>
        /// Skrot tekstu w postaci szesnastkowej
        /// </summary>
        /// <param name="tekst">Tekst</param>
        /// <returns>Skrot</returns>
        private static string Skrot(string tekst)
        {
            // BitConverter.ToString gives uppercase hex pairs joined by hyphens. The FormatGuid
            // text is removed from that result and the rest lowercased, and the service has to
            // produce exactly this form for checksums to match.
            return System.BitConverter.ToString(EWydanie.Secure.Bezpieczenstwo.iWark6HNlb(tekst)).Replace(EWydanie.Teksty.Informacje.Inne.FormatGuid, string.Empty).ToLower();
        }
        /// <summary>
        /// Generowanie sumy kontrolnej danego obiektu w celu kontroli zawartosci
        /// </summary>
        /// <param name="info">Informacje aktywacyjne</param>
        /// <param name="info2">Informacje aktywacyjne otrzymane z serwisu</param>
        /// <param name="cel">Cel wygenerowania sumy kontrolnej</param>
        /// <returns>Suma kontrolna</returns>
        private string ObliczSumeKontrolna(AktywacjaWebService.AktywacjaAplikacjiInfo info, AktywacjaWebService.AktywacjaAplikacjiInfo info2, CelSumyKontrolnej cel)
        {
            // Each field is first reduced with Skrot, the parts are joined in a fixed order with
            // the purpose number and IdAplikacja, and the joined text is hashed again. The order,
            // the yes/no marker strings and the date format must match the service, or replies are
            // rejected.
            string ret = string.Empty;
            string nazwisko = Skrot(info.Nazwisko);
            string idAplikacja = EWydanie.Properties.Settings.Default.IdAplikacja.ToString();

            switch (cel)
            {
                // The Weryfikacja checksum covers the reply's name, key, token, activation type
                // and licence flag; Token and RodzajAktywacjiInt enter as raw text, without Skrot.
                case CelSumyKontrolnej.Weryfikacja:
                    {
                        string klucz = Skrot(info.Klucz);
                        string licencja = Skrot(info.LicencjaJestPrawidlowa ? "WARTOSC_TAK" : "WARTOSC_NIE");
                        ret = Skrot(string.Concat(new string[] { nazwisko, klucz, ((int)cel).ToString(), idAplikacja, info.Token, info.RodzajAktywacjiInt.ToString(), licencja }));
                    }
                    break;
                // Both e-mail purposes share this layout and differ only in the purpose number, 5
                // or 6. IdEmailWeryfikacja enters as raw text.
                case CelSumyKontrolnej.WeryfikacjaEmail:
                case CelSumyKontrolnej.PotwierdzenieEmail:
                    {
                        string token = Skrot(info.Token);
                        string email = Skrot(info.Email);
                        string zweryfikowany = Skrot(info.EmailJestZweryfikowany ? "WARTOSC_TAK" : "WARTOSC_NIE");
                        ret = Skrot(string.Concat(new string[] { nazwisko, token, ((int)cel).ToString(), idAplikacja, email, info.IdEmailWeryfikacja.ToString(), zweryfikowany }));
                    }
                    break;
                // Here two sources are mixed: the name and key come from the request info, while
                // KluczStart and the dates come from info2, the reply, which must not be null for
                // this purpose. Dates are cut to the day, so 14:00 and 09:00 on the same day give
                // the same text.
                case CelSumyKontrolnej.Aktywacja:
                    {
                        string klucz = Skrot(info.Klucz);
                        string kluczStart = Skrot(info2.KluczStart);
                        string dataOd = info2.DataOd.Date.ToString(EWydanie.Teksty.Informacje.Inne.FormatDatyBezCzasu);
                        string dataDo = info2.DataDo.Date.ToString(EWydanie.Teksty.Informacje.Inne.FormatDatyBezCzasu);
                        ret = Skrot(string.Concat(new string[] { nazwisko, klucz, kluczStart, dataOd, dataDo, ((int)cel).ToString(), idAplikacja }));
                    }
                    break;
                // The default case serves Deaktywacja (3). For it the text hashed last is
                // Skrot(name) + Skrot(key) + "3" + IdAplikacja.
                default:
                    {
                        string klucz = Skrot(info.Klucz);
                        ret = Skrot(string.Concat(nazwisko, klucz, ((int)cel).ToString(), idAplikacja));
                    }
                    break;
            }
            return ret;
        }
        /// <summary>
        /// Uruchomienie watku sprawdzajacego informacje aktywacyjne
        /// </summary>
        internal void UruchomSprawdzanieAktywacji()
        {
            // At most one check thread runs at a time. A new one starts only when none exists or
            // the previous one has finished, and only if the service address passes the connection
            // test; otherwise the call does nothing.
            if (this._threadCheck == null)
            {
                if (EWydanieMechanizmy.InternetConnection.SprawdzPolaczenie(this._urlServices))
                {
                    this._threadCheck = new System.Threading.Thread(new System.Threading.ThreadStart(this.SprawdzAktywacje));
                    this._threadCheck.Start();
                }
            }
            else
            {
                if (!this._threadCheck.IsAlive)
                {
                    if (EWydanieMechanizmy.InternetConnection.SprawdzPolaczenie(this._urlServices))
                    {
                        this._threadCheck = new System.Threading.Thread(new System.Threading.ThreadStart(this.SprawdzAktywacje));
                        this._threadCheck.Start();
                    }
                }
            }
        }
        /// <summary>
        /// Metoda w watku sprawdzajaca informacje aktywacyjne
        /// </summary>
        private void SprawdzAktywacje()
        {
            // Runs on the worker thread. It reads registry data without checks, through a new
            // instance without a window, and ends by handing a KomunikatAktywacja to the main
            // window if one was given.
            AktywacjaWebService.KomunikatAktywacja komunikat = null;
            try
            {
                AktywacjaAplikacji aktywacja = new AktywacjaAplikacji();
                using (AktywacjaWebService.AppRegPortTypeClient serwis = new AktywacjaWebService.AppRegPortTypeClient())
                {
                    AktywacjaWebService.AktywacjaAplikacjiInfo infoa = aktywacja.PobierzInformacje(false);
                    infoa.IdAplikacja = EWydanie.Properties.Settings.Default.IdAplikacja;
                    // Each request gets a new token; the user name and password are sent empty.
                    infoa.Token = Guid.NewGuid().ToString();
                    infoa.Uzytkownik = string.Empty;
                    infoa.Haslo = string.Empty;

                    komunikat = serwis.AplikacjaWeryfikacja(infoa);

                    // A successful status is kept only if the checksum recomputed over the reply's
                    // info matches. On a mismatch the status is changed to a failure with an
                    // explanatory message, and no exception is thrown.
                    if (komunikat.Status)
                    {
                        if (!this.ObliczSumeKontrolna(komunikat.AktywacjaAplikacjiInfo, null, CelSumyKontrolnej.Weryfikacja).Equals(komunikat.SumaKontrolna))
                        {
                            komunikat.Status = false;
                            komunikat.TrescKomunikatu = EWydanie.Teksty.Bledy.Aktywacja.BladWeryfikacjaAktywacjiKomercyjnej + System.Environment.NewLine + EWydanie.Teksty.Bledy.Aktywacja.BladSerwerAktywacjiWeryfikacjaOtrzymanychDanych;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // A null reply makes the Status read throw, which also lands here. A new message
                // object is then created, so in this branch the window gets a non-null komunikat
                // with Status false.
                if (komunikat == null)
                    komunikat = new AktywacjaWebService.KomunikatAktywacja();
                komunikat.Status = false;
                komunikat.TrescKomunikatu = EWydanie.Teksty.Bledy.Aktywacja.BladWeryfikacjaAktywacjiKomercyjnej + ExceptionExtensionProject.ExceptionExtension.ErrorInfo(e);
            }
            // Control.Invoke runs ObsluzKomunikatAktywacji on the window's UI thread and blocks
            // this worker until it returns; without a main window the result is dropped.
            if (this._oknoGlowne != null)
                this._oknoGlowne.Invoke(new DelegateCheckActivationFinished(this._oknoGlowne.ObsluzKomunikatAktywacji), new object[] { komunikat });
        }
        /// <summary>
        /// Aktywacja danego produktu komercyjnego
        /// </summary>
        /// <param name="rodzajAktywacji">Rodzaj aktywacji</param>
        /// <param name="info">Informacje aktywacyjne uzytkownika</param>
        /// <returns>Czy aktywacja przebiegla poprawnie</returns>
        internal bool Aktywuj(EWydanie.Enums.RodzajAktywacji rodzajAktywacji, AktywacjaWebService.AktywacjaAplikacjiInfo info)
        {
            // Succeeds only when the registry is writable, the type is DO_PRENUMERATY and the
            // service is reachable. Each failed precondition throws into the catch below, which
            // reports it and returns false.
            bool wykonano = false;
            AktywacjaWebService.AktywacjaAplikacjiInfo sprawdz = null;
            try
            {
                if (!Rejestr.ObslugaRejestru.CzySaPrawaDoRejestru())
                {
                    throw new System.UnauthorizedAccessException(EWydanie.Teksty.Bledy.Aktywacja.AktywacjaRejestrBrakUprawnienAdministratora);
                }
                if (rodzajAktywacji != Enums.RodzajAktywacji.DO_PRENUMERATY)
                {
                    throw new System.ArgumentException(EWydanie.Teksty.Bledy.Aktywacja.BladNiezidentyfikowanyRodzajAktywacji);
                }
                if (!EWydanieMechanizmy.InternetConnection.SprawdzPolaczenie(this._urlServices))
                {
                    throw new System.ServiceModel.EndpointNotFoundException(EWydanie.Teksty.Bledy.Aktywacja.BladSerwerAktywacjiBrakPolaczenia);
                }

                // The previous activation data is read, with checks, before anything is
                // overwritten, so its e-mail verification can be carried over below.
                sprawdz = new AktywacjaAplikacji().PobierzInformacje(true);

                info.RodzajAktywacjiInt = (int)rodzajAktywacji;
                // Both keys are new on every activation, and the service reply is later checked
                // against this new Klucz.
                info.Klucz = GenerujKlucz();
                info.KluczStart = GenerujKlucz();

                // The key file in the publication folder holds the previous Klucz in encrypted
                // form. If the file is missing or empty, KluczStary is the new key itself, so on a
                // first activation both fields carry the same value.
                string plikKlucza = System.IO.Path.Combine(EWydanieUstawienia.Ustawienia.LokalizacjaPublikacji, EWydanieUstawienia.Ustawienia.PlikKlucza);
                string keystary = info.Klucz;
                if (System.IO.File.Exists(plikKlucza))
                {
                    //odczytanie poprzedniego klucza z pliku
                    string zakodowanyklucz = System.IO.File.ReadAllText(plikKlucza);
                    if (!zakodowanyklucz.Equals(string.Empty))
                    {
                        keystary = Klasy.SzyfrowanieDeszyfrowanie.DeszyfrujTekst(zakodowanyklucz, Klasy.SzyfrowanieDeszyfrowanie.getPasswordSzyfrowanie());
                    }
                }
                info.KluczStary = keystary;

                info.IdAplikacja = (int)EWydanie.Properties.Settings.Default.IdAplikacja;
                info.Token = Guid.NewGuid().ToString();
                info.IdUser = EWydanie.Rejestr.ObslugaRejestru.nEDaxBbxuP();

                using (AktywacjaWebService.AppRegPortTypeClient serwis = new AktywacjaWebService.AppRegPortTypeClient())
                {
                    // A null reply is turned into an exception. A reply with Status false is shown
                    // to the user, and the method then returns false without an exception.
                    AktywacjaWebService.KomunikatAktywacja kom = serwis.AplikacjaAktywacjaEWydanie(info);

                    if (kom == null)
                    {
                        throw new System.ArgumentException(EWydanie.Teksty.Bledy.Aktywacja.BladSerwerAktywacjiBrakOdpowiedzi);
                    }
                    if (kom.Status)
                    {
                        // The checksum joins the locally generated Klucz with KluczStart and the
                        // dates from the reply, so a reply that was not built for this request's
                        // key fails the comparison.
                        string sumaKontrolna = this.ObliczSumeKontrolna(info, kom.AktywacjaAplikacjiInfo, CelSumyKontrolnej.Aktywacja);
                        if (string.IsNullOrEmpty(sumaKontrolna) || !sumaKontrolna.Equals(kom.SumaKontrolna))
                        {
                            throw new System.Exception(EWydanie.Teksty.Bledy.Aktywacja.BladSerwerAktywacjiWeryfikacjaOtrzymanychDanych);
                        }

                        // Verification is carried over only from an active record that passed its
                        // checks, whose verified e-mail matches the new one ignoring case, and
                        // whose three consent flags are unchanged. Otherwise the reply's own
                        // verification values stay.
                        if (sprawdz != null
                            && sprawdz.StanAktywacji == EWydanie.Enums.StanAktywacji.AKTYWNA
                            && sprawdz.EmailJestZweryfikowany
                            && sprawdz.Email.Equals(kom.AktywacjaAplikacjiInfo.Email, StringComparison.InvariantCultureIgnoreCase)
                            && sprawdz.ZgodaPrzetwarzanie == kom.AktywacjaAplikacjiInfo.ZgodaPrzetwarzanie
                            && sprawdz.ZgodaOtrzymywanieNordazo == kom.AktywacjaAplikacjiInfo.ZgodaOtrzymywanieNordazo
                            && sprawdz.ZgodaOtrzymywanieInni == kom.AktywacjaAplikacjiInfo.ZgodaOtrzymywanieInni)
                        {
                            //zachowanie weryfikacji adresu email z poprzedniej aktywacji
                            kom.AktywacjaAplikacjiInfo.IdEmailWeryfikacja = sprawdz.IdEmailWeryfikacja;
                            kom.AktywacjaAplikacjiInfo.EmailJestZweryfikowany = sprawdz.EmailJestZweryfikowany;
                        }
                        else if (string.IsNullOrEmpty(info.Email))
                        {
                            // With no e-mail given there is nothing to verify, so the record is
                            // stored as verified.
                            kom.AktywacjaAplikacjiInfo.EmailJestZweryfikowany = true;
                        }

                        // The key file is rewritten only after the registry save succeeded. It
                        // then holds the Klucz of the last saved activation, which becomes
                        // KluczStary on the next one.
                        wykonano = this.Zapisz(kom.AktywacjaAplikacjiInfo);
                        if (wykonano)
                        {
                            Rejestr.ObslugaRejestru.AktywacjaBylPierwszyKomunikatZblizajacySieKoniecAktywacji = false;
                            if (!System.IO.File.Exists(plikKlucza))
                            {
                                using (System.IO.FileStream plik = System.IO.File.Create(plikKlucza))
                                {
                                    plik.Close();
                                }
                            }
                            // With append set to false, the writer replaces the whole file
                            // content.
                            using (System.IO.StreamWriter zapis = new System.IO.StreamWriter(plikKlucza, false))
                            {
                                zapis.Write(Klasy.SzyfrowanieDeszyfrowanie.SzyfrujTekst(info.Klucz, Klasy.SzyfrowanieDeszyfrowanie.getPasswordSzyfrowanie()));
                                zapis.Close();
                            }
                        }
                    }
                    else
                    {
                        MyInfoDialog.MyError.Pokaz(kom.TrescKomunikatu, MyInfoDialog.Teksty.NapisyOk.ZamknijOkno);
                    }
                }
            }
            catch (Exception ex)
            {
                wykonano = false;
                string content = string.Empty;
                // Here rodzajAktywacji may be any value, because the type check above also throws
                // into this catch; the message text is chosen by type.
                if (rodzajAktywacji != Enums.RodzajAktywacji.DO_PRENUMERATY)
                {
                    content = EWydanie.Teksty.Bledy.Aktywacja.BladRejestracjaAktywacjaAplikacji;
                }
                else
                {
                    content = EWydanie.Teksty.Bledy.Aktywacja.BladAktywacjaAplikacji;
                }
                if (!(System.String.IsNullOrEmpty(content)))
                    MyInfoDialog.MyError.Pokaz(content, ExceptionExtensionProject.ExceptionExtension.ErrorInfo(ex), MyInfoDialog.Teksty.NapisyOk.ZamknijOkno);
            }
            return wykonano;
        }
        /// <summary>
        /// Usuniecie informacji aktywacyjnych komercyjnej wersji aplikacji eWydanie
        /// </summary>
        /// <param name="wymus">Czy pominac pytania i komunikaty</param>
        /// <returns>Czy dane zostaly usuniete</returns>
        internal bool Deaktywuj(bool wymus)
        {
            // Unless wymus is set, the user confirms first, and declining returns false without
            // contacting the service.
            bool wykonaneusunac = false;

            if (!wymus)
            {
                if (MyInfoDialog.MyPytanie.Pokaz(EWydanie.Teksty.Pytania.Aktywacja.PytanieZwalnianieLicencji) != System.Windows.Forms.DialogResult.Yes)
                {
                    return false;
                }
            }
            try
            {
                if (EWydanieMechanizmy.InternetConnection.SprawdzPolaczenie(this._urlServices))
                {
                    // Under wymus the registry rights check is skipped.
                    if (!wymus && !EWydanie.Rejestr.ObslugaRejestru.CzySaPrawaDoRejestru())
                    {
                        throw new System.UnauthorizedAccessException(EWydanie.Teksty.Bledy.Aktywacja.AktywacjaRejestrBrakUprawnienAdministratora);
                    }
                    using (AktywacjaWebService.AppRegPortTypeClient serwis = new AktywacjaWebService.AppRegPortTypeClient())
                    {
                        // The request is built directly from registry data, not through
                        // PobierzInformacje, so it is sent even when the stored data would fail
                        // those checks.
                        AktywacjaWebService.AktywacjaAplikacjiInfo informacje = new EWydanie.AktywacjaWebService.AktywacjaAplikacjiInfo();
                        informacje.Imie = EWydanie.Rejestr.ObslugaRejestru.FNTrNfVYwa();
                        informacje.Nazwisko = EWydanie.Rejestr.ObslugaRejestru.rebrzase5o();
                        informacje.Email = EWydanie.Rejestr.ObslugaRejestru.U1ragTyl0i();
                        informacje.RodzajAktywacjiInt = (int)EWydanie.Rejestr.ObslugaRejestru.RodzajAktywacji;
                        informacje.Klucz = EWydanie.Rejestr.ObslugaRejestru.SlOa6lOKti();
                        informacje.IdAplikacja = EWydanie.Properties.Settings.Default.IdAplikacja;
                        informacje.Token = Guid.NewGuid().ToString();
                        informacje.Uzytkownik = string.Empty;
                        informacje.Haslo = string.Empty;
                        informacje.IdUser = EWydanie.Rejestr.ObslugaRejestru.nEDaxBbxuP();

                        EWydanie.AktywacjaWebService.KomunikatAktywacja k = serwis.AplikacjaDeaktywacja(informacje);
                        if (k.Status)
                        {
                            // Local data is removed only after the reply's checksum over this same
                            // request matches; a mismatch throws and is handled like any other
                            // failure.
                            if (!this.ObliczSumeKontrolna(informacje, null, CelSumyKontrolnej.Deaktywacja).Equals(k.SumaKontrolna))
                            {
                                throw new System.Exception(EWydanie.Teksty.Bledy.Aktywacja.BladSerwerAktywacjiWeryfikacjaOtrzymanychDanych);
                            }
                            this.UsunDaneAktywacyjne(wymus);
                            wykonaneusunac = true;
                        }
                        else if (!wymus)
                        {
                            MyInfoDialog.MyError.Pokaz(k.TrescKomunikatu, MyInfoDialog.Teksty.NapisyOk.ZamknijOkno);
                        }
                    }
                }
                else
                {
                    throw new System.ServiceModel.EndpointNotFoundException(EWydanie.Teksty.Bledy.Aktywacja.BladSerwerAktywacjiBrakPolaczenia);
                }
            }
            catch (Exception e)
            {
                wykonaneusunac = false;
                if (!wymus)
                {
                    MyInfoDialog.MyError.Pokaz(EWydanie.Teksty.Bledy.Aktywacja.BladDeaktywacjaAplikacji, (string)ExceptionExtensionProject.ExceptionExtension.ErrorInfo(e), (string)MyInfoDialog.Teksty.NapisyOk.ZamknijOkno);
                }
            }
            // Every failure ends here, including a false status. Under wymus the data is removed
            // anyway, otherwise the user decides, so with wymus set the method returns true on
            // every path.
            if (!wykonaneusunac)
            {
                if (wymus || MyInfoDialog.MyPytanie.Pokaz(EWydanie.Teksty.Pytania.Aktywacja.PytanieUsunDaneAktywacyjneMimoBledu) == System.Windows.Forms.DialogResult.Yes)
                {
                    this.UsunDaneAktywacyjne(wymus);
                    wykonaneusunac = true;
                }
            }
            return wykonaneusunac;
        }
        /// <summary>
        /// Zwolnienie licencji w serwisie bez komunikatow i wyczyszczenie rejestru
        /// </summary>
        /// <returns>Czy licencja zostala zwolniona</returns>
        internal bool DeaktywujPoCichu()
        {
            // Asks no questions, checks no rights and shows no messages. An unreachable service, a
            // false status or a checksum mismatch each return false and leave the registry as it
            // is.
            bool flaga = false;
            try
            {
                if (EWydanieMechanizmy.InternetConnection.SprawdzPolaczenie(this._urlServices))
                {
                    using (AktywacjaWebService.AppRegPortTypeClient service = new AktywacjaWebService.AppRegPortTypeClient())
                    {
                        AktywacjaWebService.AktywacjaAplikacjiInfo informacje = new EWydanie.AktywacjaWebService.AktywacjaAplikacjiInfo();
                        informacje.Imie = Rejestr.ObslugaRejestru.FNTrNfVYwa();
                        informacje.Nazwisko = Rejestr.ObslugaRejestru.rebrzase5o();
                        informacje.Email = Rejestr.ObslugaRejestru.U1ragTyl0i();
                        informacje.RodzajAktywacjiInt = (int)Rejestr.ObslugaRejestru.RodzajAktywacji;
                        informacje.Klucz = Rejestr.ObslugaRejestru.SlOa6lOKti();
                        informacje.IdAplikacja = EWydanie.Properties.Settings.Default.IdAplikacja;
                        informacje.Token = Guid.NewGuid().ToString();
                        informacje.Uzytkownik = string.Empty;
                        informacje.Haslo = string.Empty;
                        informacje.IdUser = Rejestr.ObslugaRejestru.nEDaxBbxuP();

                        EWydanie.AktywacjaWebService.KomunikatAktywacja komunikat = service.AplikacjaDeaktywacja(informacje);
                        if (komunikat.Status)
                        {
                            if (this.ObliczSumeKontrolna(informacje, null, CelSumyKontrolnej.Deaktywacja).Equals(komunikat.SumaKontrolna))
                            {
                                // Clearing goes through WyczyscRejestr, so a failure to clear is
                                // ignored and still reported as success.
                                this.WyczyscRejestr();
                                flaga = true;
                            }
                            else
                            {
                                throw new System.Exception(EWydanie.Teksty.Bledy.Aktywacja.BladSerwerAktywacjiWeryfikacjaOtrzymanychDanych);
                            }
                        }
                    }
                }
                else
                {
                    throw new System.ServiceModel.EndpointNotFoundException(EWydanie.Teksty.Bledy.Aktywacja.BladSerwerAktywacjiBrakPolaczenia);
                }
            }
            catch
            {
                flaga = false;
            }
            return flaga;
        }
    }
}
