using System;

namespace EWydanie.AktywacjaWebService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AppRegPortTypeClient : System.ServiceModel.ClientBase<AppRegPortType>, AppRegPortType
    {
        
        public AppRegPortTypeClient() { }

        public AppRegPortTypeClient(string endpointConfigurationName) :
                base(endpointConfigurationName) { }

        public AppRegPortTypeClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress) { }

        public AppRegPortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress) { }

        public AppRegPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress) { }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AplikacjaAktywacjaAsystentResponse AppRegPortType.AplikacjaAktywacjaAsystent(AplikacjaAktywacjaAsystentRequest request)
        {
            return base.Channel.AplikacjaAktywacjaAsystent(request);
        }

        public KomunikatAsystent AplikacjaAktywacjaAsystent(AktywacjaAsystentInfo aktywacjaAplikacjiInfo)
        {
            AplikacjaAktywacjaAsystentRequest inValue = new AplikacjaAktywacjaAsystentRequest();
            inValue.aktywacjaAplikacjiInfo = aktywacjaAplikacjiInfo;
            AplikacjaAktywacjaAsystentResponse retVal = ((AppRegPortType)(this)).AplikacjaAktywacjaAsystent(inValue);
            return retVal.komunikatAktywacja;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AplikacjaDezaktywacjaAsystentResponse AppRegPortType.AplikacjaDezaktywacjaAsystent(AplikacjaDezaktywacjaAsystentRequest request)
        {
            return base.Channel.AplikacjaDezaktywacjaAsystent(request);
        }

        public KomunikatAsystent AplikacjaDezaktywacjaAsystent(AktywacjaAsystentInfo aktywacjaAplikacjiInfo)
        {
            AplikacjaDezaktywacjaAsystentRequest inValue = new AplikacjaDezaktywacjaAsystentRequest();
            inValue.aktywacjaAplikacjiInfo = aktywacjaAplikacjiInfo;
            AplikacjaDezaktywacjaAsystentResponse retVal = ((AppRegPortType)(this)).AplikacjaDezaktywacjaAsystent(inValue);
            return retVal.komunikatAktywacja;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AplikacjaAktywacjaResponse AppRegPortType.AplikacjaAktywacja(AplikacjaAktywacjaRequest request)
        {
            return base.Channel.AplikacjaAktywacja(request);
        }
        
        public KomunikatAktywacja AplikacjaAktywacja(AktywacjaAplikacjiInfo aktywacjaAplikacjiInfo)
        {
            AplikacjaAktywacjaRequest inValue = new AplikacjaAktywacjaRequest();
            inValue.aktywacjaAplikacjiInfo = aktywacjaAplikacjiInfo;
            AplikacjaAktywacjaResponse retVal = ((AppRegPortType)(this)).AplikacjaAktywacja(inValue);
            return retVal.komunikatAktywacja;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DataTestowaResponse AppRegPortType.DataTestowa(DataTestowaRequest request)
        {
            return base.Channel.DataTestowa(request);
        }

        public System.DateTime DataTestowa()
        {
            DataTestowaRequest inValue = new DataTestowaRequest();
            DataTestowaResponse retVal = ((AppRegPortType)(this)).DataTestowa(inValue);
            return retVal.data;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AplikacjaAktywacjaEWydanieResponse AppRegPortType.AplikacjaAktywacjaEWydanie(AplikacjaAktywacjaEWydanieRequest request)
        {
            return base.Channel.AplikacjaAktywacjaEWydanie(request);
        }
        
        public KomunikatAktywacja AplikacjaAktywacjaEWydanie(AktywacjaAplikacjiInfo aktywacjaAplikacjiInfo)
        {
            AplikacjaAktywacjaEWydanieRequest inValue = new AplikacjaAktywacjaEWydanieRequest();
            inValue.aktywacjaAplikacjiInfo = aktywacjaAplikacjiInfo;
            AplikacjaAktywacjaEWydanieResponse retVal = ((AppRegPortType)(this)).AplikacjaAktywacjaEWydanie(inValue);
            return retVal.komunikatAktywacja;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AplikacjaRejestracjaResponse AppRegPortType.AplikacjaRejestracja(AplikacjaRejestracjaRequest request)
        {
            return base.Channel.AplikacjaRejestracja(request);
        }
        
        public KomunikatAktywacja AplikacjaRejestracja(AktywacjaAplikacjiInfo aktywacjaAplikacjiInfo)
        {
            AplikacjaRejestracjaRequest inValue = new AplikacjaRejestracjaRequest();
            inValue.aktywacjaAplikacjiInfo = aktywacjaAplikacjiInfo;
            AplikacjaRejestracjaResponse retVal = ((AppRegPortType)(this)).AplikacjaRejestracja(inValue);
            return retVal.komunikatAktywacja;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AplikacjaDeaktywacjaResponse AppRegPortType.AplikacjaDeaktywacja(AplikacjaDeaktywacjaRequest request)
        {
            return base.Channel.AplikacjaDeaktywacja(request);
        }
        
        public KomunikatAktywacja AplikacjaDeaktywacja(AktywacjaAplikacjiInfo aktywacjaAplikacjiInfo)
        {
            AplikacjaDeaktywacjaRequest inValue = new AplikacjaDeaktywacjaRequest();
            inValue.aktywacjaAplikacjiInfo = aktywacjaAplikacjiInfo;
            AplikacjaDeaktywacjaResponse retVal = ((AppRegPortType)(this)).AplikacjaDeaktywacja(inValue);
            return retVal.komunikatAktywacja;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AplikacjaWeryfikacjaResponse AppRegPortType.AplikacjaWeryfikacja(AplikacjaWeryfikacjaRequest request)
        {
            return base.Channel.AplikacjaWeryfikacja(request);
        }
        
        public KomunikatAktywacja AplikacjaWeryfikacja(AktywacjaAplikacjiInfo aktywacjaAplikacjiInfo)
        {
            AplikacjaWeryfikacjaRequest inValue = new AplikacjaWeryfikacjaRequest();
            inValue.aktywacjaAplikacjiInfo = aktywacjaAplikacjiInfo;
            AplikacjaWeryfikacjaResponse retVal = ((AppRegPortType)(this)).AplikacjaWeryfikacja(inValue);
            return retVal.komunikatAktywacja;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EmailZadanieWeryfikacjiResponse AppRegPortType.EmailZadanieWeryfikacji(EmailZadanieWeryfikacjiRequest request)
        {
            return base.Channel.EmailZadanieWeryfikacji(request);
        }
        
        public KomunikatAktywacja EmailZadanieWeryfikacji(AktywacjaAplikacjiInfo aktywacjaAplikacjiInfo)
        {
            EmailZadanieWeryfikacjiRequest inValue = new EmailZadanieWeryfikacjiRequest();
            inValue.aktywacjaAplikacjiInfo = aktywacjaAplikacjiInfo;
            EmailZadanieWeryfikacjiResponse retVal = ((AppRegPortType)(this)).EmailZadanieWeryfikacji(inValue);
            return retVal.komunikatAktywacja;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EmailZadanieWeryfikacjiRodzajResponse AppRegPortType.EmailZadanieWeryfikacjiRodzaj(EmailZadanieWeryfikacjiRodzajRequest request)
        {
            return base.Channel.EmailZadanieWeryfikacjiRodzaj(request);
        }
        
        public KomunikatAktywacja EmailZadanieWeryfikacjiRodzaj(AktywacjaAplikacjiInfo aktywacjaAplikacjiInfo, int rodzajKonta)
        {
            EmailZadanieWeryfikacjiRodzajRequest inValue = new EmailZadanieWeryfikacjiRodzajRequest();
            inValue.aktywacjaAplikacjiInfo = aktywacjaAplikacjiInfo;
            inValue.rodzajKonta = rodzajKonta;
            EmailZadanieWeryfikacjiRodzajResponse retVal = ((AppRegPortType)(this)).EmailZadanieWeryfikacjiRodzaj(inValue);
            return retVal.komunikatAktywacja;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EmailSprawdzWeryfikacjeResponse AppRegPortType.EmailSprawdzWeryfikacje(EmailSprawdzWeryfikacjeRequest request)
        {
            return base.Channel.EmailSprawdzWeryfikacje(request);
        }
        
        public KomunikatAktywacja EmailSprawdzWeryfikacje(AktywacjaAplikacjiInfo aktywacjaAplikacjiInfo)
        {
            EmailSprawdzWeryfikacjeRequest inValue = new EmailSprawdzWeryfikacjeRequest();
            inValue.aktywacjaAplikacjiInfo = aktywacjaAplikacjiInfo;
            EmailSprawdzWeryfikacjeResponse retVal = ((AppRegPortType)(this)).EmailSprawdzWeryfikacje(inValue);
            return retVal.komunikatAktywacja;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RodzajKontaPobierzResponse AppRegPortType.RodzajKontaPobierz(RodzajKontaPobierzRequest request)
        {
            return base.Channel.RodzajKontaPobierz(request);
        }
        
        public KomunikatKonto RodzajKontaPobierz(LoginHaslo LoginHaslo)
        {
            RodzajKontaPobierzRequest inValue = new RodzajKontaPobierzRequest();
            inValue.LoginHaslo = LoginHaslo;
            RodzajKontaPobierzResponse retVal = ((AppRegPortType)(this)).RodzajKontaPobierz(inValue);
            return retVal.RodzajKonta;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WyswietlDaneLogowaniaResponse AppRegPortType.WyswietlDaneLogowania(WyswietlDaneLogowaniaRequest request)
        {
            return base.Channel.WyswietlDaneLogowania(request);
        }
        
        public WyswietlDaneLogowania WyswietlDaneLogowania(AktywacjaAsystentInfo AktywacjaAsystentInfo)
        {
            WyswietlDaneLogowaniaRequest inValue = new WyswietlDaneLogowaniaRequest();
            inValue.AktywacjaAsystentInfo = AktywacjaAsystentInfo;
            WyswietlDaneLogowaniaResponse retVal = ((AppRegPortType)(this)).WyswietlDaneLogowania(inValue);
            return retVal.WyswietlDaneLogowania;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WyslijKodAktywacyjnyResponse AppRegPortType.WyslijKodAktywacyjny(WyslijKodAktywacyjnyRequest request)
        {
            return base.Channel.WyslijKodAktywacyjny(request);
        }
        
        public KomunikatStatus WyslijKodAktywacyjny(string email)
        {
            WyslijKodAktywacyjnyRequest inValue = new WyslijKodAktywacyjnyRequest();
            inValue.email = email;
            WyslijKodAktywacyjnyResponse retVal = ((AppRegPortType)(this)).WyslijKodAktywacyjny(inValue);
            return retVal.KomunikatStatus;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PrzypomnijNazweUzytkownikaResponse AppRegPortType.PrzypomnijNazweUzytkownika(PrzypomnijNazweUzytkownikaRequest request)
        {
            return base.Channel.PrzypomnijNazweUzytkownika(request);
        }
        
        public KomunikatStatus PrzypomnijNazweUzytkownika(string emailUzytkownicy, string[] Uzytkownik)
        {
            PrzypomnijNazweUzytkownikaRequest inValue = new PrzypomnijNazweUzytkownikaRequest();
            inValue.emailUzytkownicy = emailUzytkownicy;
            inValue.Uzytkownik = Uzytkownik;
            PrzypomnijNazweUzytkownikaResponse retVal = ((AppRegPortType)(this)).PrzypomnijNazweUzytkownika(inValue);
            return retVal.KomunikatStatus;
        }
    }
}
