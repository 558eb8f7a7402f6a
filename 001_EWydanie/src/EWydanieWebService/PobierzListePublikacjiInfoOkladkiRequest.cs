namespace EWydanie.EWydanieWebService
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "PobierzListePublikacjiInfoOkladki", WrapperNamespace = "http://ws.publisher.example/soap/NordazoEWydanie", IsWrapped = true)]
    public class PobierzListePublikacjiInfoOkladkiRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "", Order = 0)]
        public int idProdukt;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "", Order = 1)]
        public int rok;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "", Order = 2)]
        public string klucz;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "", Order = 3)]
        public int idUser;
    }
}
