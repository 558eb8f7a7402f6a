namespace EWydanie.AktywacjaWebService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace = "http://ws.nordazo.pl/soap/AppReg")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class KomunikatAktywacja : object, System.ComponentModel.INotifyPropertyChanged
    {

        private bool statusField;

        private AktywacjaAplikacjiInfo aktywacjaAplikacjiInfoField;

        private string sumaKontrolnaField;

        private string trescKomunikatuField;

        public bool Status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
                this.RaisePropertyChanged("Status");
            }
        }

        public AktywacjaAplikacjiInfo AktywacjaAplikacjiInfo
        {
            get
            {
                return this.aktywacjaAplikacjiInfoField;
            }
            set
            {
                this.aktywacjaAplikacjiInfoField = value;
                this.RaisePropertyChanged("AktywacjaAplikacjiInfo");
            }
        }

        public string SumaKontrolna
        {
            get
            {
                return this.sumaKontrolnaField;
            }
            set
            {
                this.sumaKontrolnaField = value;
                this.RaisePropertyChanged("SumaKontrolna");
            }
        }

        public string TrescKomunikatu
        {
            get
            {
                return this.trescKomunikatuField;
            }
            set
            {
                this.trescKomunikatuField = value;
                this.RaisePropertyChanged("TrescKomunikatu");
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
