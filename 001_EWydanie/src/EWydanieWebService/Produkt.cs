namespace EWydanie.EWydanieWebService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://ws.nordazo.pl/soap/NordazoEWydanie")]
    public class Produkt : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int indeksField;
        
        private int idProduktField;
        
        private string nazwaField;
        
        private string nazwaSkroconaField;
        
        private int iloscWRokuField;
        
        private string miniaturaField;
        
        private string miniaturaNieaktywnaField;
        
        private int grupaField;
        
        private string przedrostekDopelniaczaField;
        
        private int idProduktRodzicField;
        
        private int rokField;
        
        private int numerWRokuField;
        
        private int numerCalkowityField;
        
        private string dataWydaniaField;
        
        private int iloscStronField;
        
        private Produkt[] powiazaneProduktyField;
        
        private string idField;
        
        private int statusPobraniaField;
        
        private bool publikacjaDarmowaField;
        
        private bool pobieranaZDodatkamiField;
        
        private string sciezkaField;
        
        private int idTypField;
        
        private string nazwaGrupyField;
        
        private string idRodzicField;
        
        public int Indeks {
            get {
                return this.indeksField;
            }
            set {
                this.indeksField = value;
                this.RaisePropertyChanged("Indeks");
            }
        }
        
        public int IdProdukt {
            get {
                return this.idProduktField;
            }
            set {
                this.idProduktField = value;
                this.RaisePropertyChanged("IdProdukt");
            }
        }
        
        public string Nazwa {
            get {
                return this.nazwaField;
            }
            set {
                this.nazwaField = value;
                this.RaisePropertyChanged("Nazwa");
            }
        }
        
        public string NazwaSkrocona {
            get {
                return this.nazwaSkroconaField;
            }
            set {
                this.nazwaSkroconaField = value;
                this.RaisePropertyChanged("NazwaSkrocona");
            }
        }
        
        public int IloscWRoku {
            get {
                return this.iloscWRokuField;
            }
            set {
                this.iloscWRokuField = value;
                this.RaisePropertyChanged("IloscWRoku");
            }
        }
        
        public string Miniatura {
            get {
                return this.miniaturaField;
            }
            set {
                this.miniaturaField = value;
                this.RaisePropertyChanged("Miniatura");
            }
        }
        
        public string MiniaturaNieaktywna {
            get {
                return this.miniaturaNieaktywnaField;
            }
            set {
                this.miniaturaNieaktywnaField = value;
                this.RaisePropertyChanged("MiniaturaNieaktywna");
            }
        }
        
        public int Grupa {
            get {
                return this.grupaField;
            }
            set {
                this.grupaField = value;
                this.RaisePropertyChanged("Grupa");
            }
        }
        
        public string PrzedrostekDopelniacza {
            get {
                return this.przedrostekDopelniaczaField;
            }
            set {
                this.przedrostekDopelniaczaField = value;
                this.RaisePropertyChanged("PrzedrostekDopelniacza");
            }
        }
        
        public int IdProduktRodzic {
            get {
                return this.idProduktRodzicField;
            }
            set {
                this.idProduktRodzicField = value;
                this.RaisePropertyChanged("IdProduktRodzic");
            }
        }
        
        public int Rok {
            get {
                return this.rokField;
            }
            set {
                this.rokField = value;
                this.RaisePropertyChanged("Rok");
            }
        }
        
        public int NumerWRoku {
            get {
                return this.numerWRokuField;
            }
            set {
                this.numerWRokuField = value;
                this.RaisePropertyChanged("NumerWRoku");
            }
        }
        
        public int NumerCalkowity {
            get {
                return this.numerCalkowityField;
            }
            set {
                this.numerCalkowityField = value;
                this.RaisePropertyChanged("NumerCalkowity");
            }
        }
        
        public string DataWydania {
            get {
                return this.dataWydaniaField;
            }
            set {
                this.dataWydaniaField = value;
                this.RaisePropertyChanged("DataWydania");
            }
        }
        
        public int IloscStron {
            get {
                return this.iloscStronField;
            }
            set {
                this.iloscStronField = value;
                this.RaisePropertyChanged("IloscStron");
            }
        }
        
        public Produkt[] PowiazaneProdukty {
            get {
                return this.powiazaneProduktyField;
            }
            set {
                this.powiazaneProduktyField = value;
                this.RaisePropertyChanged("PowiazaneProdukty");
            }
        }
        
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("Id");
            }
        }
        
        public int StatusPobrania {
            get {
                return this.statusPobraniaField;
            }
            set {
                this.statusPobraniaField = value;
                this.RaisePropertyChanged("StatusPobrania");
            }
        }
        
        public bool PublikacjaDarmowa {
            get {
                return this.publikacjaDarmowaField;
            }
            set {
                this.publikacjaDarmowaField = value;
                this.RaisePropertyChanged("PublikacjaDarmowa");
            }
        }
        
        public bool PobieranaZDodatkami {
            get {
                return this.pobieranaZDodatkamiField;
            }
            set {
                this.pobieranaZDodatkamiField = value;
                this.RaisePropertyChanged("PobieranaZDodatkami");
            }
        }
        
        public string Sciezka {
            get {
                return this.sciezkaField;
            }
            set {
                this.sciezkaField = value;
                this.RaisePropertyChanged("Sciezka");
            }
        }
        
        public int IdTyp {
            get {
                return this.idTypField;
            }
            set {
                this.idTypField = value;
                this.RaisePropertyChanged("IdTyp");
            }
        }
        
        public string NazwaGrupy {
            get {
                return this.nazwaGrupyField;
            }
            set {
                this.nazwaGrupyField = value;
                this.RaisePropertyChanged("NazwaGrupy");
            }
        }
        
        public string IdRodzic {
            get {
                return this.idRodzicField;
            }
            set {
                this.idRodzicField = value;
                this.RaisePropertyChanged("IdRodzic");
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
