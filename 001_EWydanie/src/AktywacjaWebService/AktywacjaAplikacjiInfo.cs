using System;
using System.Security;
using System.ComponentModel;

namespace EWydanie.AktywacjaWebService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace = "http://ws.nordazo.pl/soap/AppReg")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AktywacjaAplikacjiInfo : object, System.ComponentModel.INotifyPropertyChanged
    {

        private string imieField;

        private string nazwiskoField;

        private string firmaField;

        private string emailField;

        private System.DateTime dataOdField;

        private System.DateTime dataDoField;

        private string kluczField;

        private string kluczStartField;

        private string kluczStaryField;

        private string uzytkownikField;

        private string hasloField;

        private int rodzajAktywacjiIntField;

        private int idAplikacjaField;

        private int idUserField;

        private string tokenField;

        private bool zgodaPrzetwarzanieField;

        private bool zgodaOtrzymywanieNordazoField;

        private bool zgodaOtrzymywanieInniField;

        private int idEmailWeryfikacjaField;

        private string uidEmailWeryfikacjaField;

        private bool emailJestZweryfikowanyField;

        private bool licencjaJestPrawidlowaField;

        public EWydanie.Enums.StanAktywacji StanAktywacji
        {
            get
            {
                if (Klucz != null)
                    return EWydanie.Enums.StanAktywacji.AKTYWNA;
                else
                    return EWydanie.Enums.StanAktywacji.NIEAKTYWNA;
            }
        }

        public int DniDoKonca
        {
            get
            {
                var test = 0;
                if (DataDo >= DateTime.Now)
                {
                    var dodajdni = (DataDo - DateTime.Now);
                    test = (dodajdni.Days + 1);
                }
                else
                {
                    test = 0;
                }
                return test;
            }
        }

        public bool AplikacjaJestKomercyjnaAktywna
        {
            get
            {
                if (RodzajAktywacjiInt == 2 && StanAktywacji == EWydanie.Enums.StanAktywacji.AKTYWNA)
                    return true;
                return false;
            }
        }

        internal string ZlozDaneKontrolne()
        {
            return RodzajAktywacjiInt.ToString() + Imie + Nazwisko + Firma + Email + DataOd.ToString() + DataDo.ToString() + Klucz + KluczStart + IdUser.ToString();
        }

        public string Imie
        {
            get
            {
                return this.imieField;
            }
            set
            {
                this.imieField = value;
                RaisePropertyChanged("Imie");
            }
        }

        public string Nazwisko
        {
            get
            {
                return this.nazwiskoField;
            }
            set
            {
                this.nazwiskoField = value;
                this.RaisePropertyChanged("Nazwisko");
            }
        }

        public string Firma
        {
            get
            {
                return this.firmaField;
            }
            set
            {
                this.firmaField = value;
                this.RaisePropertyChanged("Firma");
            }
        }

        public string Email
        {
            get
            {
                return this.emailField;
            }
            set
            {
                this.emailField = value;
                this.RaisePropertyChanged("Email");
            }
        }

        public System.DateTime DataOd
        {
            get
            {
                return this.dataOdField;
            }
            set
            {
                this.dataOdField = value;
                this.RaisePropertyChanged("DataOd");
            }
        }

        public System.DateTime DataDo
        {
            get
            {
                return this.dataDoField;
            }
            set
            {
                this.dataDoField = value;
                this.RaisePropertyChanged("DataDo");
            }
        }

        public string Klucz
        {
            get
            {
                return this.kluczField;
            }
            set
            {
                this.kluczField = value;
                this.RaisePropertyChanged("Klucz");
            }
        }

        public string KluczStart
        {
            get
            {
                return this.kluczStartField;
            }
            set
            {
                this.kluczStartField = value;
                this.RaisePropertyChanged("KluczStart");
            }
        }

        public string KluczStary
        {
            get
            {
                return this.kluczStaryField;
            }
            set
            {
                this.kluczStaryField = value;
                this.RaisePropertyChanged("KluczStary");
            }
        }

        public string Uzytkownik
        {
            get
            {
                return this.uzytkownikField;
            }
            set
            {
                this.uzytkownikField = value;
                this.RaisePropertyChanged("Uzytkownik");
            }
        }

        public string Haslo
        {
            get
            {
                return this.hasloField;
            }
            set
            {
                this.hasloField = value;
                this.RaisePropertyChanged("Haslo");
            }
        }

        public int RodzajAktywacjiInt
        {
            get
            {
                return this.rodzajAktywacjiIntField;
            }
            set
            {
                this.rodzajAktywacjiIntField = value;
                this.RaisePropertyChanged("RodzajAktywacjiInt");
            }
        }

        public int IdAplikacja
        {
            get
            {
                return this.idAplikacjaField;
            }
            set
            {
                this.idAplikacjaField = value;
                this.RaisePropertyChanged("IdAplikacja");
            }
        }

        public int IdUser
        {
            get
            {
                return this.idUserField;
            }
            set
            {
                this.idUserField = value;
                this.RaisePropertyChanged("IdUser");
            }
        }

        public string Token
        {
            get
            {
                return this.tokenField;
            }
            set
            {
                this.tokenField = value;
                this.RaisePropertyChanged("Token");
            }
        }

        public bool ZgodaPrzetwarzanie
        {
            get
            {
                return this.zgodaPrzetwarzanieField;
            }
            set
            {
                this.zgodaPrzetwarzanieField = value;
                this.RaisePropertyChanged("ZgodaPrzetwarzanie");
            }
        }

        public bool ZgodaOtrzymywanieNordazo
        {
            get
            {
                return this.zgodaOtrzymywanieNordazoField;
            }
            set
            {
                this.zgodaOtrzymywanieNordazoField = value;
                this.RaisePropertyChanged("ZgodaOtrzymywanieNordazo");
            }
        }

        public bool ZgodaOtrzymywanieInni
        {
            get
            {
                return this.zgodaOtrzymywanieInniField;
            }
            set
            {
                this.zgodaOtrzymywanieInniField = value;
                this.RaisePropertyChanged("ZgodaOtrzymywanieInni");
            }
        }

        public int IdEmailWeryfikacja
        {
            get
            {
                return this.idEmailWeryfikacjaField;
            }
            set
            {
                this.idEmailWeryfikacjaField = value;
                this.RaisePropertyChanged("IdEmailWeryfikacja");
            }
        }

        public string UidEmailWeryfikacja
        {
            get
            {
                return this.uidEmailWeryfikacjaField;
            }
            set
            {
                this.uidEmailWeryfikacjaField = value;
                this.RaisePropertyChanged("UidEmailWeryfikacja");
            }
        }

        public bool EmailJestZweryfikowany
        {
            get
            {
                return this.emailJestZweryfikowanyField;
            }
            set
            {
                this.emailJestZweryfikowanyField = value;
                this.RaisePropertyChanged("EmailJestZweryfikowany");
            }
        }

        public bool LicencjaJestPrawidlowa
        {
            get
            {
                return this.licencjaJestPrawidlowaField;
            }
            set
            {
                this.licencjaJestPrawidlowaField = value;
                this.RaisePropertyChanged("LicencjaJestPrawidlowa");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
