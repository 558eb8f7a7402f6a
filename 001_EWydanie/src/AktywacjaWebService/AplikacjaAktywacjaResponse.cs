namespace EWydanie.AktywacjaWebService
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "AplikacjaAktywacjaResponse", WrapperNamespace = "http://ws.publisher.example/soap/AppReg", IsWrapped = true)]
    public class AplikacjaAktywacjaResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "", Order = 0)]
        public KomunikatAktywacja komunikatAktywacja;
    }
}
