namespace EWydanie.EWydanieWebService
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "PobierzPublikacjeInfoZOkladka", WrapperNamespace = "http://ws.publisher.example/soap/NordazoEWydanie", IsWrapped = true)]
    public class PobierzPublikacjeInfoZOkladkaRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "", Order = 0)]
        public int idProduktRodzic;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "", Order = 1)]
        public int rok;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "", Order = 2)]
        public int numerWRoku;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "", Order = 3)]
        public int idTyp;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "", Order = 4)]
        public string klucz;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "", Order = 5)]
        public int idUser;
    }
}
