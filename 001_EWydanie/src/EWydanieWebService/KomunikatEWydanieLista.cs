namespace EWydanie.EWydanieWebService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace = "http://ws.nordazo.pl/soap/NordazoEWydanie")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class KomunikatEWydanieLista : object, System.ComponentModel.INotifyPropertyChanged
    {

        private bool statusField;

        private Produkt[] publikacjaInfoListaField;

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

        public Produkt[] PublikacjaInfoLista
        {
            get
            {
                return this.publikacjaInfoListaField;
            }
            set
            {
                this.publikacjaInfoListaField = value;
                this.RaisePropertyChanged("PublikacjaInfoLista");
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
