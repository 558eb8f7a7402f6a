using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using FluentNHibernate.Mapping;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using NHibernate.Validator.Engine;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Driver;
using NHibernate.Util;
using NHibernate.SqlCommand;
using FluentNHibernate.Automapping;

namespace EWydanieBaza.Entities
{
    /// <summary>
    /// Obiekt odzwierciedlający tabele relacja w bazie danych
    /// </summary>
    public class ProduktRelacja : INotifyPropertyChanged
    {
        /// <summary>
        /// Both references are held in plain fields, so NHibernate maps the virtual properties and
        /// can substitute lazy proxies for them.
        /// </summary>
        private Produkt produkt1;
        private Produkt produkt2;

        /// <summary>
        /// Produkt nadrzędny, ma przypisany np. perforator
        /// </summary>
        public virtual Produkt Produkt1
        {
            get { return produkt1; }
            set
            {
                // The field is written, and PropertyChanged raised, only when the new value
                // differs by the `!=` comparison for Produkt.
                if (produkt1 != value)
                {
                    produkt1 = value;
                    OnPropertyChanged(((MemberExpression)((Expression<Func<ProduktRelacja, Produkt>>)(x => x.Produkt1)).Body).Member.Name);
                }
            }
        }

        /// <summary>
        /// Produkt przypisany np. do perforatora
        /// </summary>
        public virtual Produkt Produkt2
        {
            get { return produkt2; }
            set
            {
                if (produkt2 != value)
                {
                    produkt2 = value;
                    OnPropertyChanged(((MemberExpression)((Expression<Func<ProduktRelacja, Produkt>>)(x => x.Produkt2)).Body).Member.Name);
                }
            }
        }

        /// <summary>
        /// Implementacja interfejsu INotifyPropertyChanged. Metoda wykonująca
        /// się, gdy zmienia się wartość jakiejś właściwości tego obiektu.
        /// </summary>
        /// <param name="propertyName">Nazwa właściwości, która się zmieniła</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the event is null, so this check makes the call a no-op rather
            // than a NullReferenceException.
            if (this.PropertyChanged != null)
                this.PropertyChanged( this, new PropertyChangedEventArgs( propertyName ) );
        }

        /// <summary>
        /// Implementacja interfejsu INotifyPropertyChanged.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;


        /// <summary>
        /// Sprawdza poprawność relcji na podstawie atrybutów, które
        /// powinna zawierać właściwości klasy.
        /// </summary>
        /// <returns>Lista niepoprawnych właściwości</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<InvalidValue> Validate(ProduktRelacja relacja)
        {
            // The check is delegated to the session manager, which reads the validator attributes.
            // An empty list means no invalid values were found.
            return NHibernateSessionManager.Validate(relacja);
        }

        /// <summary>
        /// Pobiera z bazy obiekty ProduktRelacja, w których preferowany produkt
        /// (podany parametrem) jest produktem nadrzędnym (produkt1).
        /// </summary>
        /// <param name="id">Id produktu preferowanego</param>
        /// <param name="session">Sesja Nhibernate</param>
        /// <returns>Lista relacji produktu preferowanego</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<ProduktRelacja> PobierzProduktRelacjaZBazy(string id, ISession session)
        {
            List<ProduktRelacja> lRel = new List<ProduktRelacja>();

            // The filter is translated to SQL and runs once, at ToList. Only relations where the
            // given id is Produkt1 are returned. An unknown id gives an empty list.
            var query = session.Query<ProduktRelacja>()
                    .Where(x => x.Produkt1.Id == id)
                    .ToList();

            return query;
        }


        /// <summary>
        /// Pobiera z bazy Id produktów przypisanych (produkt2) w relacjach, w których
        /// preferowany produkt (podany parametrem) jest produktem nadrzędnym (produkt1).
        /// </summary>
        /// <param name="id">Id produktu preferowanego</param>
        /// <param name="session">Sesja Nhibernate</param>
        /// <returns>Zwraca listę powiązań produktu preferowanego z produkt2</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> PobierzIdRelacjaZBazy(string id, ISession session)
        {
            List<string> lRel = new List<string>();

            // This only builds the query. Nothing is sent to the database until the projection
            // below is materialised.
            var query1 = session.Query<ProduktRelacja>()
                    .Where(x => x.Produkt1.Id == id);

            // Projecting to Produkt2.Id loads ids instead of whole entities. If several relations
            // point to the same product, its id is repeated.
            var query = query1.Select(x => x.Produkt2.Id)
                        .ToList();


           return query;
        }

        /// <summary>
        /// Metoda zwracająca hasha obiektu
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetHashCode()
        {
            // Produkt1 and Produkt2 must both be set, or this throws NullReferenceException.
            // Because the four hashes are added, swapping the two products gives the same hash.
            return this.Produkt1.IdProdukt.GetHashCode() + this.Produkt1.Grupa.GetHashCode() + this.Produkt2.IdProdukt.GetHashCode() + this.Produkt2.Grupa.GetHashCode();
        }

        /// <summary>
        /// Metoda porównywania ProduktRelacja. Patrz help dla Equals.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }


    }
}
