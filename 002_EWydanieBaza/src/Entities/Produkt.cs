/*
 * Holds one published issue as an NHibernate-mapped entity that reports its own changes through
 * INotifyPropertyChanged. It also builds a display name and an identifier from its numbering
 * fields, and offers static queries that load products from the database. Each setter of the plain
 * and list properties stores the new value and raises PropertyChanged only when the value differs,
 * taking the event name from a lambda expression. The two ProduktRelacja sets are wired when they
 * are assigned, so that set changes and changes inside each relation are relayed as notifications
 * of this product. KolekcjaRelacjiExtended is rebuilt from both sets on every read. The static
 * queries either use a caller's ISession or open and dispose their own through
 * NHibernateSessionManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ClassExtensionProject;
using System.Linq.Expressions;
using System.Xml.Serialization;
using NHibernate.Linq;
using NHibernate.Proxy;
using EWydanieUstawienia;
using EWydanieBaza.Interfaces;
using EWydanieBaza.Entities.Helpers;

namespace EWydanieBaza.Entities
{
    /// <summary>
    /// All public members are virtual, which NHibernate needs in order to build lazy-loading
    /// proxies of the entity. Equality is not overridden here, so two instances with the same Id
    /// are separate objects to collections. For that reason the relation code below recognises this
    /// product by IdProdukt and Grupa rather than by reference.
    /// </summary>
    public class Produkt : System.ComponentModel.INotifyPropertyChanged, IModifyTimeRegistrable
    {
        #region Podstawowe

        /// <summary>
        /// Either assigned directly or, in the constructor that takes no id, derived by
        /// WygenerujId. The string-keyed queries PobierzProduktZBazy and PobierzListeProduktow look
        /// products up by this value.
        /// </summary>
        public virtual string Id
        {
            get { return _Id; }
            set
            {
                // String != compares contents, so assigning an equal string held in a different
                // instance raises nothing, and neither does null over null.
                if (this._Id != value)
                {
                    this._Id = value;
                    // The member name is read from the lambda's MemberExpression at runtime, so
                    // the event carries "Id" and follows the property if it is renamed; the other
                    // setters use the same pattern.
                    NotifyPropertyChanged(((MemberExpression)((Expression<Func<Produkt, string>>)(x => x.Id)).Body).Member.Name);
                }
            }
        }
        private string _Id;

        public virtual int Indeks
        {
            get { return _Indeks; }
            set
            {
                if (_Indeks != value)
                {
                    _Indeks = value;
                    NotifyPropertyChanged(((MemberExpression)((Expression<Func<Produkt, int>>)(x => x.Indeks)).Body).Member.Name);
                }
            }
        }
        private int _Indeks;

        /// <summary>
        /// Together with Grupa, identifies this product on either side of a relation in
        /// KolekcjaRelacjiExtended, and it is one of the three numbers WygenerujId requires to be
        /// above zero.
        /// </summary>
        public virtual int IdProdukt
        {
            get { return _IdProdukt; }
            set
            {
                if (_IdProdukt != value)
                {
                    _IdProdukt = value;
                    NotifyPropertyChanged(((MemberExpression)((Expression<Func<Produkt, int>>)(x => x.IdProdukt)).Body).Member.Name);
                }
            }
        }
        private int _IdProdukt;

        public virtual string Nazwa
        {
            get { return _Name; }
            set
            {
                if (this._Name != value)
                {
                    this._Name = value;
                    NotifyPropertyChanged(((MemberExpression)((Expression<Func<Produkt, string>>)(x => x.Nazwa)).Body).Member.Name);
                }
            }
        }
        private string _Name;

        public virtual string NazwaSkrocona
        {
            get { return _NazwaSkrocona; }
            set
            {
                if (this._NazwaSkrocona != value)
                {
                    this._NazwaSkrocona = value;
                    NotifyPropertyChanged(((MemberExpression)((Expression<Func<Produkt, string>>)(x => x.NazwaSkrocona)).Body).Member.Name);
                }
            }
        }
        private string _NazwaSkrocona;

        public virtual int IloscWRoku
        {
            get { return _IloscWRoku; }
            set
            {
                if (_IloscWRoku != value)
                {
                    _IloscWRoku = value;
                    NotifyPropertyChanged(((MemberExpression)((Expression<Func<Produkt, int>>)(x => x.IloscWRoku)).Body).Member.Name);
                }
            }
        }
        private int _IloscWRoku;

        public virtual string Miniatura
        {
            get { return _Miniatura; }
            set
            {
                if (this._Miniatura != value)
                {
                    this._Miniatura = value;
                    NotifyPropertyChanged(((MemberExpression)((Expression<Func<Produkt, string>>)(x => x.Miniatura)).Body).Member.Name);
                }
            }
        }
        private string _Miniatura;

        public virtual string MiniaturaNieaktywna
        {
            get { return _MiniaturaNieaktywna; }
            set
            {
                if (this._MiniaturaNieaktywna != value)
                {
                    this._MiniaturaNieaktywna = value;
                    NotifyPropertyChanged(((MemberExpression)((Expression<Func<Produkt, string>>)(x => x.MiniaturaNieaktywna)).Body).Member.Name);
                }
            }
        }
        private string _MiniaturaNieaktywna;

        /// <summary>
        /// Chooses the branch PelnaNazwa uses to build the display name (1 to 5 have branches) and
        /// is the filter key of PobierzListeProduktowZBazy.
        /// </summary>
        public virtual int Grupa
        {
            get { return _Grupa; }
            set
            {
                if (_Grupa != value)
                {
                    _Grupa = value;
                    NotifyPropertyChanged(((MemberExpression)((Expression<Func<Produkt, int>>)(x => x.Grupa)).Body).Member.Name);
                }
            }
        }
        private int _Grupa;

        public virtual string PrzedrostekDopelniacza
        {
            get { return _PrzedrostekDopelniacza; }
            set
            {
                if (this._PrzedrostekDopelniacza != value)
                {
                    this._PrzedrostekDopelniacza = value;
                    NotifyPropertyChanged(((MemberExpression)((Expression<Func<Produkt, string>>)(x => x.PrzedrostekDopelniacza)).Body).Member.Name);
                }
            }
        }
        private string _PrzedrostekDopelniacza;

        /// <summary>
        /// Numeric parent key used by the static queries; it is separate from the string IdRodzic.
        /// </summary>
        public virtual int IdProduktRodzic
        {
            get { return _IdProduktRodzic; }
            set
            {
                if (_IdProduktRodzic != value)
                {
                    _IdProduktRodzic = value;
                    NotifyPropertyChanged(((MemberExpression)((Expression<Func<Produkt, int>>)(x => x.IdProduktRodzic)).Body).Member.Name);
                }
            }
        }
        private int _IdProduktRodzic;

        /// <summary>
        /// The backing field _Year is read directly by WygenerujId, which is why the constructor
        /// assigns Rok before it builds the Id.
        /// </summary>
        public virtual int Rok
        {
            get { return _Year; }
            set
            {
                if (_Year != value)
                {
                    _Year = value;
                    NotifyPropertyChanged(((MemberExpression)((Expression<Func<Produkt, int>>)(x => x.Rok)).Body).Member.Name);
                }
            }
        }
        private int _Year;

        /// <summary>
        /// Used in PelnaNazwa, matched by the lookup queries, and the first sort key of the list
        /// queries.
        /// </summary>
        public virtual int NumerWRoku
        {
            get { return _NumerWRoku; }
            set
            {
                if (_NumerWRoku != value)
                {
                    _NumerWRoku = value;
                    NotifyPropertyChanged(((MemberExpression)((Expression<Func<Produkt, int>>)(x => x.NumerWRoku)).Body).Member.Name);
                }
            }
        }
        private int _NumerWRoku;

        public virtual int NumerCalkowity
        {
            get { return _NumerCalkowity; }
            set
            {
                if (_NumerCalkowity != value)
                {
                    _NumerCalkowity = value;
                    NotifyPropertyChanged(((MemberExpression)((Expression<Func<Produkt, int>>)(x => x.NumerCalkowity)).Body).Member.Name);
                }
            }
        }
        private int _NumerCalkowity;

        /// <summary>
        /// Formatted as dd-MM-yyyy in PelnaNazwa and used as the second sort key of the list
        /// queries.
        /// </summary>
        public virtual DateTime DataWydania
        {
            get { return _DataWydania; }
            set
            {
                if (_DataWydania != value)
                {
                    _DataWydania = value;
                    NotifyPropertyChanged(((MemberExpression)((Expression<Func<Produkt, DateTime>>)(x => x.DataWydania)).Body).Member.Name);
                }
            }
        }
        private DateTime _DataWydania;

        /// <summary>
        /// Compared against the count of outlined images in ObrysowaneSaWszystkieStrony.
        /// </summary>
        public virtual int IloscStron
        {
            get { return _IloscStron; }
            set
            {
                if (_IloscStron != value)
                {
                    _IloscStron = value;
                    NotifyPropertyChanged(((MemberExpression)((Expression<Func<Produkt, int>>)(x => x.IloscStron)).Body).Member.Name);
                }
            }
        }
        private int _IloscStron;

        /// <summary>
        /// The setter compares list references, so adding or removing items in the same list raises
        /// no notification. PelnaNazwa for Grupa 4 needs this list to be non-null and to hold at
        /// least one product with Grupa 3.
        /// </summary>
        public virtual List<Produkt> PowiazaneProdukty
        {
            get { return _PowiazaneProdukty; }
            set
            {
                if (_PowiazaneProdukty != value)
                {
                    _PowiazaneProdukty = value;
                    NotifyPropertyChanged(((MemberExpression)((Expression<Func<Produkt, List<Produkt>>>)(x => x.PowiazaneProdukty)).Body).Member.Name);
                }
            }
        }
        private List<Produkt> _PowiazaneProdukty;

        #endregion

        #region Niestandardowe

        /// <summary>
        /// XmlIgnore keeps this member, like the other marked ones, out of XmlSerializer output.
        /// </summary>
        [XmlIgnore]
        public virtual DateTime DataDodania
        {
            get { return _DataDodania; }
            set
            {
                // DateTime.Compare looks only at ticks, so the same instant with a different Kind
                // counts as unchanged and raises nothing.
                if (DateTime.Compare(_DataDodania, value) != 0)
                {
                    this._DataDodania = value;
                    NotifyPropertyChanged(((MemberExpression)((Expression<Func<Produkt, DateTime>>)(x => x.DataDodania)).Body).Member.Name);
                }
            }
        }
        private DateTime _DataDodania;

        [XmlIgnore]
        public virtual DateTime? DataModyfikacji
        {
            get { return _DataModyfikacji; }
            set
            {
                // The three clauses together mean the values differ: both set and unequal, null to
                // a value, or a value to null. Null over null, or an equal value, raises nothing.
                if (
                    (_DataModyfikacji != null && value != null && DateTime.Compare(this._DataModyfikacji.Value, value.Value) != 0)
                    || (_DataModyfikacji == null && value != null)
                    || (_DataModyfikacji != null && value == null)
                   )
                {
                    this._DataModyfikacji = value;
                    NotifyPropertyChanged(((MemberExpression)((Expression<Func<Produkt, DateTime?>>)(x => x.DataModyfikacji)).Body).Member.Name);
                }
            }
        }
        private DateTime? _DataModyfikacji;

        /// <summary>
        /// Id produktu rodzica
        /// </summary>
        public virtual string IdRodzic
        {
            get { return _IdRodzic; }
            set
            {
                if (this._IdRodzic != value)
                {
                    this._IdRodzic = value;
                    NotifyPropertyChanged(((MemberExpression)((Expression<Func<Produkt, string>>)(x => x.IdRodzic)).Body).Member.Name);
                }
            }
        }
        private string _IdRodzic;

        #region RelacjeProduktow

        /// <summary>
        /// The assigned set is cast and subscribed to at once. A null value throws
        /// NullReferenceException, and a set that does not implement INotifyCollectionChanged
        /// throws InvalidCastException. Unlike the other setters, it neither compares with the old
        /// set nor raises PropertyChanged. It attaches two handlers: OneToManyAssocSync, bound to
        /// the member name Produkt1, and ZmianaRelacjiProdukt1, which relays changes as
        /// notifications.
        /// </summary>
        [XmlIgnore]
        public virtual ISet<ProduktRelacja> ProduktRelacjaProdukt1
        {
            get { return _ProduktRelacjaProdukt1; }
            set
            {
                // Handlers are attached only to the newly assigned set; this setter does not touch
                // a previously assigned set.
                _ProduktRelacjaProdukt1 = value;

                ((System.Collections.Specialized.INotifyCollectionChanged)_ProduktRelacjaProdukt1).CollectionChanged -= new HappyNomad.BidirectionalAssociations.OneToManyAssocSync(this, ((MemberExpression)((Expression<Func<global::EWydanieBaza.Entities.ProduktRelacja, global::EWydanieBaza.Entities.Produkt>>)(x => x.Produkt1)).Body).Member.Name).UpdateManySide;
                ((System.Collections.Specialized.INotifyCollectionChanged)_ProduktRelacjaProdukt1).CollectionChanged += new HappyNomad.BidirectionalAssociations.OneToManyAssocSync(this, ((MemberExpression)((Expression<Func<global::EWydanieBaza.Entities.ProduktRelacja, global::EWydanieBaza.Entities.Produkt>>)(x => x.Produkt1)).Body).Member.Name).UpdateManySide;//Powoduje update do ProduktRelacji w przypadku updasu kolekcji
                ((System.Collections.Specialized.INotifyCollectionChanged)_ProduktRelacjaProdukt1).CollectionChanged -= ZmianaRelacjiProdukt1;
                ((System.Collections.Specialized.INotifyCollectionChanged)_ProduktRelacjaProdukt1).CollectionChanged += ZmianaRelacjiProdukt1;
            }
        }
        private ISet<ProduktRelacja> _ProduktRelacjaProdukt1;

        /// <summary>
        /// Wired the same way as ProduktRelacjaProdukt1, with the same requirements on the value,
        /// but bound to the Produkt2 member name and to ZmianaRelacjiProdukt2.
        /// </summary>
        [XmlIgnore]
        public virtual ISet<ProduktRelacja> ProduktRelacjaProdukt2
        {
            get { return _ProduktRelacjaProdukt2; }
            set
            {
                _ProduktRelacjaProdukt2 = value;

                ((System.Collections.Specialized.INotifyCollectionChanged)_ProduktRelacjaProdukt2).CollectionChanged -= new HappyNomad.BidirectionalAssociations.OneToManyAssocSync(this, ((MemberExpression)((Expression<Func<global::EWydanieBaza.Entities.ProduktRelacja, global::EWydanieBaza.Entities.Produkt>>)(x => x.Produkt2)).Body).Member.Name).UpdateManySide;
                ((System.Collections.Specialized.INotifyCollectionChanged)_ProduktRelacjaProdukt2).CollectionChanged += new HappyNomad.BidirectionalAssociations.OneToManyAssocSync(this, ((MemberExpression)((Expression<Func<global::EWydanieBaza.Entities.ProduktRelacja, global::EWydanieBaza.Entities.Produkt>>)(x => x.Produkt2)).Body).Member.Name).UpdateManySide;//Powoduje update do ProduktRelacji w przypadku updasu kolekcji
                ((System.Collections.Specialized.INotifyCollectionChanged)_ProduktRelacjaProdukt2).CollectionChanged -= ZmianaRelacjiProdukt2;
                ((System.Collections.Specialized.INotifyCollectionChanged)_ProduktRelacjaProdukt2).CollectionChanged += ZmianaRelacjiProdukt2;
            }
        }
        private ISet<ProduktRelacja> _ProduktRelacjaProdukt2;

        /// <summary>
        /// Runs on each change of the first relation set. Removing the handler before adding it
        /// means a relation reported as added more than once still holds one subscription, so a
        /// single change inside it raises one notification. Removed relations are unsubscribed and
        /// stop notifying this product. When an event carries neither new nor old items, only the
        /// two notifications at the end are raised.
        /// </summary>
        private void ZmianaRelacjiProdukt1(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (ProduktRelacja pr in e.NewItems)
                {
                    pr.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(ProduktRelacja1_PropertyChanged);
                    pr.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(ProduktRelacja1_PropertyChanged);
                }
            }
            if (e.OldItems != null)
            {
                foreach (ProduktRelacja pr in e.OldItems)
                {
                    pr.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(ProduktRelacja1_PropertyChanged);
                }
            }

            // Both names are raised because KolekcjaRelacjiExtended is computed from this set, so
            // anything bound to either property must refresh.
            NotifyPropertyChanged(((MemberExpression)((Expression<Func<Produkt, ISet<ProduktRelacja>>>)(x => x.ProduktRelacjaProdukt1)).Body).Member.Name);
            NotifyPropertyChanged(((MemberExpression)((Expression<Func<Produkt, ISet<ProduktRelacjaExtended>>>)(x => x.KolekcjaRelacjiExtended)).Body).Member.Name);
        }

        /// <summary>
        /// Counterpart of ZmianaRelacjiProdukt1 for the second set. It attaches
        /// ProduktRelacja2_PropertyChanged instead and raises ProduktRelacjaProdukt2 and
        /// KolekcjaRelacjiExtended.
        /// </summary>
        private void ZmianaRelacjiProdukt2(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (ProduktRelacja pr in e.NewItems)
                {
                    pr.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(ProduktRelacja2_PropertyChanged);
                    pr.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(ProduktRelacja2_PropertyChanged);
                }
            }
            if (e.OldItems != null)
            {
                foreach (ProduktRelacja pr in e.OldItems)
                {
                    pr.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(ProduktRelacja2_PropertyChanged);
                }
            }

            NotifyPropertyChanged(((MemberExpression)((Expression<Func<Produkt, ISet<ProduktRelacja>>>)(x => x.ProduktRelacjaProdukt2)).Body).Member.Name);
            NotifyPropertyChanged(((MemberExpression)((Expression<Func<Produkt, ISet<ProduktRelacjaExtended>>>)(x => x.KolekcjaRelacjiExtended)).Body).Member.Name);
        }

        /// <summary>
        /// Passes the relation's property name on unchanged with this product as sender, so
        /// listeners of Produkt can receive names that belong to ProduktRelacja.
        /// </summary>
        private void ProduktRelacja1_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(e.PropertyName);
        }

        private void ProduktRelacja2_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// Gives, for each relation in either set, the product on the other side. Relation (this,
        /// B): Produkt1 becomes B because p.Produkt1 matches this. Produkt2 stays B because
        /// p.Produkt2 does not match. Relation (B, this): Produkt1 stays B, and Produkt2 becomes
        /// p.Produkt1, also B. So both fields end up holding the other product.
        /// </summary>
        public virtual ISet<ProduktRelacjaExtended> KolekcjaRelacjiExtended
        {
            get
            {
                // A new ObservableSet is built on every read, so edits to the returned set change
                // neither source set. Listeners must read the property again after the
                // notifications raised above.
                Iesi.Collections.Generic.ObservableSet<ProduktRelacjaExtended> kolekcja = new Iesi.Collections.Generic.ObservableSet<ProduktRelacjaExtended>();

                // Union drops a relation present in both sets. Both sets must be non-null, so
                // reading this before both setters have run throws.
                foreach (ProduktRelacja p in ProduktRelacjaProdukt1.Union(ProduktRelacjaProdukt2))
                {
                    ProduktRelacjaExtended pE = new ProduktRelacjaExtended();
                    // This product is matched by IdProdukt and Grupa, not by reference, so a
                    // separately loaded copy of the same product still counts as this side.
                    pE.Produkt1 = p.Produkt1.IdProdukt == this.IdProdukt && p.Produkt1.Grupa == this.Grupa ? p.Produkt2 : p.Produkt1;
                    pE.Produkt2 = p.Produkt2.IdProdukt == this.IdProdukt && p.Produkt2.Grupa == this.Grupa ? p.Produkt1 : p.Produkt2;

                    kolekcja.Add(pE);
                }

                return kolekcja;
            }
        }

        #endregion



        #region Obsługa właściwości z Produkt_

        /// <summary>
        /// PobierzIloscProduktuWRoku counts only rows where this equals 1.
        /// </summary>
        public virtual int StatusPobrania
        {
            get { return _StatusPobrania; }
            set
            {
                if (_StatusPobrania != value)
                {
                    _StatusPobrania = value;
                    NotifyPropertyChanged(((MemberExpression)((Expression<Func<Produkt, int>>)(x => x.StatusPobrania)).Body).Member.Name);
                }
            }
        }
        private int _StatusPobrania;

        public virtual bool PublikacjaDarmowa
        {
            get { return _PublikacjaDarmowa; }
            set
            {
                if (_PublikacjaDarmowa != value)
                {
                    this._PublikacjaDarmowa = value;
                    this.NotifyPropertyChanged(((MemberExpression)((Expression<Func<Produkt, bool>>)(x => x.PublikacjaDarmowa)).Body).Member.Name);
                }
            }
        }
        private bool _PublikacjaDarmowa;

        public virtual bool PobieranaZDodatkami
        {
            get { return _PobieranaZDodatkami; }
            set
            {
                if (_PobieranaZDodatkami != value)
                {
                    this._PobieranaZDodatkami = value;
                    this.NotifyPropertyChanged(((MemberExpression)((Expression<Func<Produkt, bool>>)(x => x.PobieranaZDodatkami)).Body).Member.Name);
                }
            }
        }
        private bool _PobieranaZDodatkami;

        public virtual string Sciezka
        {
            get { return _Path; }
            set
            {
                if (this._Path != value)
                {
                    this._Path = value;
                    this.NotifyPropertyChanged(((MemberExpression)((Expression<Func<Produkt, string>>)(x => x.Sciezka)).Body).Member.Name);
                }
            }
        }
        private string _Path;

        /// <summary>
        /// Id WydawnictwoTypProduktu.Id
        /// </summary>
        public virtual int IdTyp
        {
            get { return _TypeId; }
            set
            {
                if (_TypeId != value)
                {
                    _TypeId = value;
                    NotifyPropertyChanged(((MemberExpression)((Expression<Func<Produkt, int>>)(x => x.IdTyp)).Body).Member.Name);
                }
            }
        }
        private int _TypeId;

        public virtual string NazwaGrupy
        {
            get { return _NazwaGrupy; }
            set
            {
                if (this._NazwaGrupy != value)
                {
                    this._NazwaGrupy = value;
                    this.NotifyPropertyChanged(((MemberExpression)((Expression<Func<Produkt, string>>)(x => x.NazwaGrupy)).Body).Member.Name);
                }
            }
        }
        private string _NazwaGrupy;

        public virtual int LiczbaStronSpisTresci
        {
            get { return _LiczbaStronSpisTresci; }
            set
            {
                if (_LiczbaStronSpisTresci != value)
                {
                    _LiczbaStronSpisTresci = value;

                    NotifyPropertyChanged(((MemberExpression)((Expression<Func<Produkt, int>>)(x => x.LiczbaStronSpisTresci)).Body).Member.Name);
                }
            }
        }
        private int _LiczbaStronSpisTresci;

        #endregion

        #region Obsługa właściwości z Artykul

        public virtual List<Artykul> Artykuly
        {
            get { return _Artykuly; }
            set
            {
                if (_Artykuly != value)
                {
                    _Artykuly = value;
                    NotifyPropertyChanged(((MemberExpression)((Expression<Func<Produkt, List<Artykul>>>)(x => x.Artykuly)).Body).Member.Name);
                }
            }
        }
        private List<Artykul> _Artykuly;

        #endregion

        #region Obsługa właściwości z ObrysowanyObrazek

        /// <summary>
        /// ObrysowaneSaWszystkieStrony counts only images whose Obrysy list is non-null and
        /// non-empty.
        /// </summary>
        public virtual List<ObrysowywanieKontrolkiProject.Entities.ObrysowanyObrazek> ObrysowaneObrazki
        {
            get { return _ObrysowaneObrazki; }
            set
            {
                if (_ObrysowaneObrazki != value)
                {
                    _ObrysowaneObrazki = value;
                    NotifyPropertyChanged(((MemberExpression)((Expression<Func<Produkt, List<ObrysowywanieKontrolkiProject.Entities.ObrysowanyObrazek>>>)(x => x.ObrysowaneObrazki)).Body).Member.Name);
                }
            }
        }
        private List<ObrysowywanieKontrolkiProject.Entities.ObrysowanyObrazek> _ObrysowaneObrazki;

        #endregion

        #region Obsługa w generatorze

        /// <summary>
        /// Example for Grupa 1 with Nazwa "Wzory dokumentów Gazeta", NumerWRoku 5 and NumerCalkowity
        /// 120: the result is "Gazeta Numer 5; Numer 120; " followed by DataWydania in dd-MM-yyyy
        /// form. Nazwa must not be null.
        /// </summary>
        public virtual string PelnaNazwa
        {
            get
            {
                // All three parts start empty, so a Grupa without a branch adds nothing after the
                // name.
                string numer = "", numerCalkowity = "", data = "";

                // The Grupa checks are separate ifs, but each tests a different value, so at most
                // one branch applies. Any other Grupa leaves all three parts empty and the result
                // is just the trimmed Nazwa.
                if (this.Grupa == 1)
                {
                    numer = " Numer " + this.NumerWRoku;
                    numerCalkowity = "; Numer " + this.NumerCalkowity + ";";
                    data = " " + this.DataWydania.ToString("dd-MM-yyyy");
                }

                // Example: Nazwa "Kalendarz" with DataWydania 15 March 2020 gives "Kalendarz za
                // 03-2020; 15-03-2020", with no total number.
                if (this.Grupa == 5)
                {
                    numer = " za " + this.DataWydania.ToString("MM-yyyy", System.Globalization.CultureInfo.CurrentCulture);
                    numerCalkowity = "";
                    data = "; " + this.DataWydania.ToString("dd-MM-yyyy");
                }

                if (this.Grupa == 2)
                {
                    // Example: Nazwa "X" with NumerWRoku 0 and DataWydania 15 March 2020 gives "X
                    // Przeboje 15-03-2020". With NumerWRoku 4 it gives "X Numer 4 15-03-2020",
                    // without the semicolons that Grupa 1 adds.
                    if (this.NumerWRoku == 0)
                    {
                        numer = " Przeboje";
                    }
                    else
                    {
                        numer = " Numer " + this.NumerWRoku;
                    }
                    numerCalkowity = "";
                    data = " " + this.DataWydania.ToString("dd-MM-yyyy");
                }

                if (this.Grupa == 3)
                {
                    // When Rok equals Ustawienia.GP2017 and NumerWRoku equals Ustawienia.GPNumer,
                    // the number and the date come from Ustawienia instead of this product's
                    // fields. The total number still comes from this product's NumerCalkowity.
                    if (this.Rok == Ustawienia.GP2017 && this.NumerWRoku == Ustawienia.GPNumer)
                    {
                        numer = " Numer " + Ustawienia.NumerOstatniegoGP2017;
                        data = " " + Ustawienia.DataOstatniegoGP2017;
                    }
                    else
                    {
                        numer = " Numer " + this.NumerWRoku;
                        data = " " + this.DataWydania.ToString("dd-MM-yyyy");
                    }
                    numerCalkowity = "; Numer " + this.NumerCalkowity + ";";
                }

                if (this.Grupa == 4)
                {
                    // Grupa 4 takes its number, date and total from the first related product with
                    // Grupa 3. First throws InvalidOperationException when there is none, and
                    // Where throws ArgumentNullException when PowiazaneProdukty is null.
                    Produkt pNumer = this.PowiazaneProdukty.Where(p => p.Grupa == 3).First();

                    // The same Ustawienia special case as in Grupa 3, but tested on the related
                    // product's Rok and NumerWRoku.
                    if (pNumer.Rok == Ustawienia.GP2017 && pNumer.NumerWRoku == Ustawienia.GPNumer)
                    {
                        numer = " Numer " + Ustawienia.NumerOstatniegoGP2017;
                        data = " " + Ustawienia.DataOstatniegoGP2017;
                    }
                    else
                    {
                        numer = " Numer " + pNumer.NumerWRoku;
                        data = " " + pNumer.DataWydania.ToString("dd-MM-yyyy");
                    }
                    numerCalkowity = "; Numer " + pNumer.NumerCalkowity + ";";
                }

                // Replace is ordinal and case-sensitive and removes every occurrence of the prefix
                // together with its trailing space, so a name without that exact text is kept
                // whole.
                return this.Nazwa.Replace("Wzory dokumentów ", "") + numer + numerCalkowity + data;
            }
        }
        #endregion

        /// <summary>
        /// Dla każdej strony ustawione co najmniej 1 obrysowanie
        /// </summary>
        /// <returns></returns>
        public virtual bool ObrysowaneSaWszystkieStrony()
        {
            // A null or empty list gives false even when IloscStron is 0. Example: IloscStron 3
            // and four images, three with outlines and one with an empty Obrysy, gives 3 == 3, so
            // true. The count must match exactly, so more outlined images than pages gives false.
            if (this.ObrysowaneObrazki != null && this.ObrysowaneObrazki.Any())
            {
                //W bazie mogą pozostać obrysowania dla niestniejących stron. W celu prowadzenia odpowiednich statystyk lepiej je pominąć
                return this.ObrysowaneObrazki.Where(x => x.Obrysy != null && x.Obrysy.Any()).Count() == this.IloscStron;
            }

            return false;
        }
       
        #endregion

        /// <summary>
        /// A field-like event, so its delegate lives in a field that ShallowCopy copies along with
        /// the rest.
        /// </summary>
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Metoda pomocnicza 
        /// </summary>
        public static Produkt ShallowCopy(Produkt _produkt)
        {
            // MemberwiseClone copies every field, so the copy shares the lists, the relation sets
            // and the PropertyChanged delegate with the original, and the original's subscribers
            // also receive the copy's notifications. The set handlers stay bound to the original
            // instance. A null argument throws NullReferenceException.
            return (Produkt)_produkt.MemberwiseClone();
        }

        private void NotifyPropertyChanged(string info)
        {
            // With no subscribers this does nothing; that is the case during the constructors, so
            // their assignments raise no events.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// Leaves all fields at their defaults: strings, lists and both relation sets null, numbers
        /// 0, dates DateTime.MinValue. NHibernate and XmlSerializer both need a parameterless
        /// constructor to create instances before filling them.
        /// </summary>
        public Produkt()
        {
        }

        /// <summary>
        /// Assigns every mapped field from the arguments through the setters and derives Id from
        /// the numbering. The two relation sets are left unassigned, so KolekcjaRelacjiExtended
        /// throws until they are set.
        /// </summary>
        public Produkt(int indeks, int idProdukt, string nazwa, string nazwaSkrocona, int iloscWRoku, string miniatura, string miniaturaNieaktywna, int grupa, string przedrostekDopelniacza, int idProduktRodzic, int rok, int numerWRoku, int numerCalkowity, DateTime dataWydania, int iloscStron, List<Produkt> powiazaneProdukty, int statusPobrania, bool publikacjaDarmowa, bool pobieranaZDodatkami, string sciezka, int idTyp, string nazwaGrupy, List<Artykul> artykuly, List<ObrysowywanieKontrolkiProject.Entities.ObrysowanyObrazek> obrysowaneObrazki, string idRodzic)
        {
            Indeks = indeks;
            IdProdukt = idProdukt;
            Nazwa = nazwa;
            NazwaSkrocona = nazwaSkrocona;
            IloscWRoku = iloscWRoku;
            Miniatura = miniatura;
            MiniaturaNieaktywna = miniaturaNieaktywna;
            Grupa = grupa;
            PrzedrostekDopelniacza = przedrostekDopelniacza;
            IdProduktRodzic = idProduktRodzic;
            Rok = rok;
            NumerWRoku = numerWRoku;
            NumerCalkowity = numerCalkowity;
            DataWydania = dataWydania;
            IloscStron = iloscStron;
            PowiazaneProdukty = powiazaneProdukty;
            // Must stay after Rok = rok, because WygenerujId reads _Year. If the two lines were
            // swapped, the generated Id would embed the default year 0.
            Id = WygenerujId(idProdukt, grupa, numerCalkowity);
            StatusPobrania = statusPobrania;
            PublikacjaDarmowa = publikacjaDarmowa;
            PobieranaZDodatkami = pobieranaZDodatkami;
            Sciezka = sciezka;
            IdTyp = idTyp;
            NazwaGrupy = nazwaGrupy;
            Artykuly = artykuly;
            ObrysowaneObrazki = obrysowaneObrazki;
            IdRodzic = idRodzic;
        }

        /// <summary>
        /// Same as the constructor above, except that the caller supplies the Id as is and nothing
        /// is hashed, so the order of the assignments does not affect it here.
        /// </summary>
        public Produkt(string id, int indeks, int idProdukt, string nazwa, string nazwaSkrocona, int iloscWRoku, string miniatura, string miniaturaNieaktywna, int grupa, string przedrostekDopelniacza, int idProduktRodzic, int rok, int numerWRoku, int numerCalkowity, DateTime dataWydania, int iloscStron, List<Produkt> powiazaneProdukty, int statusPobrania, bool publikacjaDarmowa, bool pobieranaZDodatkami, string sciezka, int idTyp, string nazwaGrupy, List<Artykul> artykuly, List<ObrysowywanieKontrolkiProject.Entities.ObrysowanyObrazek> obrysowaneObrazki, string idRodzic)
        {
            Indeks = indeks;
            IdProdukt = idProdukt;
            Nazwa = nazwa;
            NazwaSkrocona = nazwaSkrocona;
            IloscWRoku = iloscWRoku;
            Miniatura = miniatura;
            MiniaturaNieaktywna = miniaturaNieaktywna;
            Grupa = grupa;
            PrzedrostekDopelniacza = przedrostekDopelniacza;
            IdProduktRodzic = idProduktRodzic;
            Rok = rok;
            NumerWRoku = numerWRoku;
            NumerCalkowity = numerCalkowity;
            DataWydania = dataWydania;
            IloscStron = iloscStron;
            PowiazaneProdukty = powiazaneProdukty;
            Id = id;
            StatusPobrania = statusPobrania;
            PublikacjaDarmowa = publikacjaDarmowa;
            PobieranaZDodatkami = pobieranaZDodatkami;
            Sciezka = sciezka;
            IdTyp = idTyp;
            NazwaGrupy = nazwaGrupy;
            Artykuly = artykuly;
            ObrysowaneObrazki = obrysowaneObrazki;
            IdRodzic = idRodzic;
        }

        /// <summary>
        /// Builds an identifier only when idProdukt, grupa and numerCalkowity are all above zero.
        /// Otherwise it returns an empty string, so the caller gets "" rather than null. The text
        /// joins the three numbers and the current _Year with underscores, for example 12, 3, 45
        /// and year 2020 give "12_3_45_2020", and the Id is the MD5 digest of that text as dashed
        /// hex. It reads the field, not a parameter, so Rok must be assigned before this runs.
        /// </summary>
        private string WygenerujId(int idProdukt, int grupa, int numerCalkowity)
        {
            string id = string.Empty;

            if (idProdukt > 0 && grupa > 0 && numerCalkowity > 0)
            {
                id = string.Concat(new string[] { idProdukt.ToString(), "_", grupa.ToString(), "_", numerCalkowity.ToString(), "_", _Year.ToString() });
                // The joined text holds only ASCII digits and underscores, so its UTF-8 bytes are
                // one per character.
                byte[] bajty = System.Text.Encoding.UTF8.GetBytes(id);

                using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
                {
                    bajty = md5.ComputeHash(bajty);
                }

                // BitConverter.ToString writes each byte as two uppercase hex digits joined by
                // hyphens, so the 16-byte MD5 digest becomes 47 characters: 32 digits and 15
                // hyphens.
                id = BitConverter.ToString(bajty);
            }

            return id;
        }

        /// <summary>
        /// Runs on the caller's session and leaves it open. SingleOrDefault returns null when no
        /// row matches and throws when more than one does.
        /// </summary>
        public static Produkt PobierzProduktZBazy(System.String id, global::NHibernate.ISession session)
        {
            return session.QueryOver<global::EWydanieBaza.Entities.Produkt>().Where(p => p.Id == id).SingleOrDefault();
        }

        public static List<global::EWydanieBaza.Entities.Produkt> PobierzListeProduktow(System.Collections.Generic.List<string> listaIdRelacji, global::NHibernate.ISession session)
        {
            // Contains becomes an SQL IN over the given ids on the caller's session. Ids with no
            // row are simply absent, and the result follows database order, not the order of the
            // input list.
            return session.Query<global::EWydanieBaza.Entities.Produkt>().Where(p => listaIdRelacji.Contains(p.Id)).ToList();
        }

        public static Produkt PobierzProduktZBazy(System.String id)
        {
            // Opens its own session and disposes it before returning. Where the mapping loads
            // associations lazily, any that were not touched can no longer be loaded from the
            // returned object.
            using (global::NHibernate.ISession session = NHibernateSessionManager.Instance.GetSession())
            {
                return session.QueryOver<global::EWydanieBaza.Entities.Produkt>().Where(p => p.Id == id).SingleOrDefault();
            }
        }

        public static Produkt PobierzProduktZBazy(System.Int32 idProduktRodzic, System.Int32 numerWRoku, System.Int32 rok, System.Int32 idTyp)
        {
            Produkt p = null;

            // The catch-all returns null, so for the caller no match, several matches and a
            // database failure all look the same.
            try
            {
                using (global::NHibernate.ISession session = NHibernateSessionManager.Instance.GetSession())
                {
                    p = session.QueryOver<global::EWydanieBaza.Entities.Produkt>().Where(po => po.IdProduktRodzic == idProduktRodzic)
                                                                                 .And(po => po.Rok == rok)
                                                                                 .And(po => po.NumerWRoku == numerWRoku)
                                                                                 .And(po => po.IdTyp == idTyp).SingleOrDefault();
                }
                return p;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Pobranie produktu z bazy Wirtualnej_GD w celu ustawienia statusu pobierania i dodania ProduktRelacje dla produktu
        /// </summary>
        /// <param name="idProduktRodzic"></param>
        /// <param name="numerWRoku"></param>
        /// <param name="rok"></param>
        /// <param name="idTyp"></param>
        /// <param name="idProdukt"></param>
        /// <returns></returns>
        public static Produkt PobierzProduktZBazy(System.Int32 idProduktRodzic, System.Int32 numerWRoku, System.Int32 rok, System.Int32 idTyp, System.Int32 idProdukt)
        {
            Produkt p = null;

            // Like the four-argument overload but also matches IdProdukt. It has no try block, so
            // query and connection exceptions reach the caller.
            using (global::NHibernate.ISession session = NHibernateSessionManager.Instance.GetSession())
            {
                p = session.QueryOver<global::EWydanieBaza.Entities.Produkt>().Where(po => po.IdProduktRodzic == idProduktRodzic)
                                                                             .And(po => po.Rok == rok)
                                                                             .And(po => po.NumerWRoku == numerWRoku)
                                                                             .And(po => po.IdTyp == idTyp)
                                                                             .And(po => po.IdProdukt == idProdukt).SingleOrDefault();
            }
            return p;
        }


        public static List<Produkt> PobierzListeProduktowZBazy(int IdGrupa)
        {
            List<Produkt> lista = new List<Produkt>();

            using (global::NHibernate.ISession session = NHibernateSessionManager.Instance.GetSession())
            {
                // Select(p => p) is an identity projection; the whole entity is loaded for every
                // product in the given Grupa.
                lista = session.Query<Produkt>().Where(p => p.Grupa == IdGrupa).Select(p => p).ToList<Produkt>();
            }
            return lista;
        }
        /// <summary>
        /// Liczba wydań danego typu dla Idprodukt rodzic i roku
        /// </summary>
        /// <param name="idProduktRodzic"></param>
        /// <param name="rok"></param>
        /// <returns></returns>
        public static Int32 PobierzIloscProduktuWRoku(int idProduktRodzic, int rok)
        {
            int ilosc = 0;

            using (global::NHibernate.ISession session = NHibernateSessionManager.Instance.GetSession())
            {
                // RowCount runs a count query in the database instead of loading entities, and
                // only rows with StatusPobrania 1 are counted.
                ilosc = session.QueryOver<global::EWydanieBaza.Entities.Produkt>().Where(pr => pr.IdProduktRodzic == idProduktRodzic)
                                                                         .And(pr => pr.Rok == rok)
                                                                         .And(pr => pr.StatusPobrania == 1).RowCount();
            }

            return ilosc;
        }


        /// <summary>
        /// Wybiera listę Produktów dla podanego id produktu rodzica i roku użytku
        /// </summary>
        /// <param name="idProduktRodzic"></param>
        /// <param name="rok"></param>
        /// <returns>Lista Produktów</returns>
        public static List<global::EWydanieBaza.Entities.Produkt> PobierzListeProduktowDlaRodzicaIRoku(int idProduktRodzic, int rok, int idTyp)
        {
            List<global::EWydanieBaza.Entities.Produkt> lista = new List<Produkt>();

            using (global::NHibernate.ISession session = NHibernateSessionManager.Instance.GetSession())
            {
                // The database filters by parent, year and type, and the rest happens in memory on
                // the loaded list. For any parent id other than 17 and 18, products whose
                // IdProdukt is in Ustawienia.ListaProduktowNieWyswietlaj are dropped; for 17 and
                // 18 everything loaded is kept.
                lista = session.Query<global::EWydanieBaza.Entities.Produkt>().Where(pr => pr.IdProduktRodzic == idProduktRodzic && pr.Rok == rok && pr.IdTyp == idTyp).ToList<global::EWydanieBaza.Entities.Produkt>();
                
                //Filtering out
                if(idProduktRodzic != 17 && idProduktRodzic != 18)
                {
                    //Prosty filtr do wyrzucania produktów, których nie należy wyświetlać
                    lista = lista.Where(x => !EWydanieUstawienia.Ustawienia.ListaProduktowNieWyswietlaj.Contains(x.IdProdukt)).ToList();
                }

                // Ascending sort in memory. Example: (NumerWRoku 2, 3 Jan), (1, 10 Jan), (1, 5
                // Jan) become (1, 5 Jan), (1, 10 Jan), (2, 3 Jan).
                lista = lista.OrderBy(x => x.NumerWRoku).ThenBy(x => x.DataWydania).ToList();
            }

            return lista;
        }

        /// <summary>
        /// Wybiera listę Produktów dla podanego id produktu rodzica i roku użytku
        /// </summary>
        /// <param name="idProduktRodzic"></param>
        /// <param name="rok"></param>
        /// <returns>Lista Produktów w kolejności dataWydania Desc</returns>
        public static List<global::EWydanieBaza.Entities.Produkt> PobierzListeProduktowDlaRodzicaIRokuDesc(int idProduktRodzic, int rok, int idTyp)
        {
            List<global::EWydanieBaza.Entities.Produkt> lista = new List<Produkt>();

            using (global::NHibernate.ISession session = NHibernateSessionManager.Instance.GetSession())
            {
                // Loads and filters exactly like PobierzListeProduktowDlaRodzicaIRoku, including
                // the exception for parent ids 17 and 18.
                lista = session.Query<global::EWydanieBaza.Entities.Produkt>().Where(pr => pr.IdProduktRodzic == idProduktRodzic && pr.Rok == rok && pr.IdTyp == idTyp).ToList<global::EWydanieBaza.Entities.Produkt>();

                //Filtering out
                if (idProduktRodzic != 17 && idProduktRodzic != 18)
                {
                    //Prosty filtr do wyrzucania produktów, których nie należy wyświetlać
                    lista = lista.Where(x => !EWydanieUstawienia.Ustawienia.ListaProduktowNieWyswietlaj.Contains(x.IdProdukt)).ToList();
                }

                // The same example in descending order gives (2, 3 Jan), (1, 10 Jan), (1, 5 Jan).
                lista = lista.OrderByDescending(x => x.NumerWRoku).ThenByDescending(x => x.DataWydania).ToList();
            }

            return lista;
        }
    }
}
