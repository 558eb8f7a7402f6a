namespace EWydanie.EWydanieWebService {
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://ws.nordazo.pl/soap/NordazoEWydanie")]
    public partial class KomunikatEWydanie : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool statusField;
        
        private Produkt publikacjaInfoField;
        
        private string trescKomunikatuField;
        
        private string naglowekKomunikatuField;
        
        private int kodBleduField;
        
        public bool Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("Status");
            }
        }
        
        public Produkt PublikacjaInfo {
            get {
                return this.publikacjaInfoField;
            }
            set {
                this.publikacjaInfoField = value;
                this.RaisePropertyChanged("PublikacjaInfo");
            }
        }
        
        public string TrescKomunikatu {
            get {
                return this.trescKomunikatuField;
            }
            set {
                this.trescKomunikatuField = value;
                this.RaisePropertyChanged("TrescKomunikatu");
            }
        }
        
        public string NaglowekKomunikatu {
            get {
                return this.naglowekKomunikatuField;
            }
            set {
                this.naglowekKomunikatuField = value;
                this.RaisePropertyChanged("NaglowekKomunikatu");
            }
        }
        
        public int KodBledu {
            get {
                return this.kodBleduField;
            }
            set {
                this.kodBleduField = value;
                this.RaisePropertyChanged("KodBledu");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
