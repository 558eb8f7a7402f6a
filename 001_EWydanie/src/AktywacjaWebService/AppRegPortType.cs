using System.ServiceModel;
using System;

namespace EWydanie.AktywacjaWebService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace = "http://ws.publisher.example/soap/AppReg", ConfigurationName = "AktywacjaWebService.AppRegPortType")]
    public interface AppRegPortType
    {
        [XmlSerializerFormat(Style = OperationFormatStyle.Rpc, SupportFaults = true, Use = OperationFormatUse.Encoded)]
        [OperationContract(Action = "urn:s", ReplyAction = "*")]
        AplikacjaRejestracjaResponse AplikacjaRejestracja(AplikacjaRejestracjaRequest request);

        [XmlSerializerFormat(Style = OperationFormatStyle.Rpc, SupportFaults = true, Use = OperationFormatUse.Encoded)]
        [OperationContract(Action = "urn:s", ReplyAction = "*")]
        AplikacjaAktywacjaResponse AplikacjaAktywacja(AplikacjaAktywacjaRequest request);

        [XmlSerializerFormat(Style = OperationFormatStyle.Rpc, SupportFaults = true, Use = OperationFormatUse.Encoded)]
        [OperationContract(Action = "urn:s", ReplyAction = "*")]
        AplikacjaDeaktywacjaResponse AplikacjaDeaktywacja(AplikacjaDeaktywacjaRequest request);

        [XmlSerializerFormat(Style = OperationFormatStyle.Rpc, SupportFaults = true, Use = OperationFormatUse.Encoded)]
        [OperationContract(Action = "urn:s", ReplyAction = "*")]
        AplikacjaAktywacjaEWydanieResponse AplikacjaAktywacjaEWydanie(AplikacjaAktywacjaEWydanieRequest request);

        [XmlSerializerFormat(Style = OperationFormatStyle.Rpc, SupportFaults = true, Use = OperationFormatUse.Encoded)]
        [OperationContract(Action = "urn:s", ReplyAction = "*")]
        AplikacjaWeryfikacjaResponse AplikacjaWeryfikacja(AplikacjaWeryfikacjaRequest request);

        [XmlSerializerFormat(Style = OperationFormatStyle.Rpc, SupportFaults = true, Use = OperationFormatUse.Encoded)]
        [OperationContract(Action = "urn:s", ReplyAction = "*")]
        AplikacjaAktywacjaAsystentResponse AplikacjaAktywacjaAsystent(AplikacjaAktywacjaAsystentRequest request);

        [XmlSerializerFormat(Style = OperationFormatStyle.Rpc, SupportFaults = true, Use = OperationFormatUse.Encoded)]
        [OperationContract(Action = "urn:s", ReplyAction = "*")]
        AplikacjaDezaktywacjaAsystentResponse AplikacjaDezaktywacjaAsystent(AplikacjaDezaktywacjaAsystentRequest request);

        [XmlSerializerFormat(Style = OperationFormatStyle.Rpc, SupportFaults = true, Use = OperationFormatUse.Encoded)]
        [OperationContract(Action = "urn:s", ReplyAction = "*")]
        EmailZadanieWeryfikacjiResponse EmailZadanieWeryfikacji(EmailZadanieWeryfikacjiRequest request);

        [XmlSerializerFormat(Style = OperationFormatStyle.Rpc, SupportFaults = true, Use = OperationFormatUse.Encoded)]
        [OperationContract(Action = "urn:s", ReplyAction = "*")]
        EmailZadanieWeryfikacjiRodzajResponse EmailZadanieWeryfikacjiRodzaj(EmailZadanieWeryfikacjiRodzajRequest request);

        [XmlSerializerFormat(Style = OperationFormatStyle.Rpc, SupportFaults = true, Use = OperationFormatUse.Encoded)]
        [OperationContract(Action = "urn:s", ReplyAction = "*")]
        EmailSprawdzWeryfikacjeResponse EmailSprawdzWeryfikacje(EmailSprawdzWeryfikacjeRequest request);

        [XmlSerializerFormat(Style = OperationFormatStyle.Rpc, SupportFaults = true, Use = OperationFormatUse.Encoded)]
        [OperationContract(Action = "urn:s", ReplyAction = "*")]
        RodzajKontaPobierzResponse RodzajKontaPobierz(RodzajKontaPobierzRequest request);

        [XmlSerializerFormat(Style = OperationFormatStyle.Rpc, SupportFaults = true, Use = OperationFormatUse.Encoded)]
        [OperationContract(Action = "urn:s", ReplyAction = "*")]
        WyswietlDaneLogowaniaResponse WyswietlDaneLogowania(WyswietlDaneLogowaniaRequest request);

        [XmlSerializerFormat(Style = OperationFormatStyle.Rpc, SupportFaults = true, Use = OperationFormatUse.Encoded)]
        [OperationContract(Action = "urn:s", ReplyAction = "*")]
        WyslijKodAktywacyjnyResponse WyslijKodAktywacyjny(WyslijKodAktywacyjnyRequest request);

        [XmlSerializerFormat(Style = OperationFormatStyle.Rpc, SupportFaults = true, Use = OperationFormatUse.Encoded)]
        [OperationContract(Action = "urn:s", ReplyAction = "*")]
        DataTestowaResponse DataTestowa(DataTestowaRequest request);

        [XmlSerializerFormat(Style = OperationFormatStyle.Rpc, SupportFaults = true, Use = OperationFormatUse.Encoded)]
        [OperationContract(Action = "urn:s", ReplyAction = "*")]
        PrzypomnijNazweUzytkownikaResponse PrzypomnijNazweUzytkownika(PrzypomnijNazweUzytkownikaRequest request);
    }
}
