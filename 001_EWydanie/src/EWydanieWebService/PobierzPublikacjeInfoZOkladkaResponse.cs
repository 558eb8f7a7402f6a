namespace EWydanie.EWydanieWebService
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "PobierzPublikacjeInfoZOkladkaResponse", WrapperNamespace = "http://ws.publisher.example/soap/NordazoEWydanie", IsWrapped = true)]
    public class PobierzPublikacjeInfoZOkladkaResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "", Order = 0)]
        public KomunikatEWydanie komunikatEWydanie;
    }
}
