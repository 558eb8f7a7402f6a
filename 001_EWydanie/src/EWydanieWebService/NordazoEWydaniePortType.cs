using System.ServiceModel;
using System;

namespace EWydanie.EWydanieWebService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace = "http://ws.publisher.example/soap/NordazoEWydanie", ConfigurationName = "EWydanieWebService.NordazoEWydaniePortType")]
    public interface NordazoEWydaniePortType
    {
        [XmlSerializerFormat(Style = OperationFormatStyle.Rpc, SupportFaults = true, Use = OperationFormatUse.Encoded)]
        [OperationContract(Action = "urn:s", ReplyAction = "*")]
        PobierzListePublikacjiInfoResponse PobierzListePublikacjiInfo(PobierzListePublikacjiInfoRequest request);

        [XmlSerializerFormat(Style = OperationFormatStyle.Rpc, SupportFaults = true, Use = OperationFormatUse.Encoded)]
        [OperationContract(Action = "urn:s", ReplyAction = "*")]
        PobierzListePublikacjiInfoOkladkiResponse PobierzListePublikacjiInfoOkladki(PobierzListePublikacjiInfoOkladkiRequest request);

        [XmlSerializerFormat(Style = OperationFormatStyle.Rpc, SupportFaults = true, Use = OperationFormatUse.Encoded)]
        [OperationContract(Action = "urn:s", ReplyAction = "*")]
        PobierzListePublikacjiInfoOkladkiMaxResponse PobierzListePublikacjiInfoOkladkiMax(PobierzListePublikacjiInfoOkladkiMaxRequest request);

        [XmlSerializerFormat(Style = OperationFormatStyle.Rpc, SupportFaults = true, Use = OperationFormatUse.Encoded)]
        [OperationContract(Action = "urn:s", ReplyAction = "*")]
        PobierzPublikacjeInfoResponse PobierzPublikacjeInfo(PobierzPublikacjeInfoRequest request);

        [XmlSerializerFormat(Style = OperationFormatStyle.Rpc, SupportFaults = true, Use = OperationFormatUse.Encoded)]
        [OperationContract(Action = "urn:s", ReplyAction = "*")]
        PobierzPublikacjeInfoZOkladkaResponse PobierzPublikacjeInfoZOkladka(PobierzPublikacjeInfoZOkladkaRequest request);
    }
}
