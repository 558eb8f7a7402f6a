namespace EWydanie.EWydanieWebService
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "PobierzPublikacjeInfo", WrapperNamespace = "http://ws.publisher.example/soap/NordazoEWydanie", IsWrapped = true)]
    public class PobierzPublikacjeInfoRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "", Order = 0)]
        public string id;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "", Order = 1)]
        public int idProduktRodzic;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "", Order = 2)]
        public int numerWRoku;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "", Order = 3)]
        public int rok;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "", Order = 4)]
        public string klucz;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "", Order = 5)]
        public int idUser;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "", Order = 6)]
        public int idAplikacja;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "", Order = 7)]
        public string wersja;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "", Order = 8)]
        public string wersjaAplikacji;
    }
}
