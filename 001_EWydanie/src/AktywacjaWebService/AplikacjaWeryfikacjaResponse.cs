namespace EWydanie.AktywacjaWebService
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "AplikacjaWeryfikacjaResponse", WrapperNamespace = "http://ws.publisher.example/soap/AppReg", IsWrapped = true)]
    public class AplikacjaWeryfikacjaResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "", Order = 0)]
        public KomunikatAktywacja komunikatAktywacja;
    }
}
