/*
 * Holds a pair of Produkt references and raises PropertyChanged after each assignment to either
 * one, passing the name that MembersOf derives from the property lambda. Unlike ProduktRelacja, it
 * has no persistence, validation or equality members.
 */
using System.ComponentModel;
using FluentNHibernate.Mapping;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using NHibernate.Validator.Engine;
using NHibernate;
using NHibernate.Linq;
using FluentNHibernate;
using FluentNHibernate.Automapping;
using ClassExtensionProject;

namespace EWydanieBaza.Entities.Helpers
{ 
    public class ProduktRelacjaExtended : INotifyPropertyChanged
    {
        private Produkt produkt1;
        private Produkt produkt2;


        public Produkt Produkt1
        {
            get { return produkt1; }
            set
            {
                // No comparison guards this write, so assigning the same Produkt again still
                // raises PropertyChanged.
                produkt1 = value;
                this.OnPropertyChanged(MembersOf<ProduktRelacjaExtended>.GetName<Produkt>(x => x.Produkt1));
            }
        }

        public Produkt Produkt2
        {
            get { return produkt2; }
            set
            {
                produkt2 = value;
                this.OnPropertyChanged(MembersOf<ProduktRelacjaExtended>.GetName<Produkt>(x => x.Produkt2));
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
            // With no subscribers the event field is null, and invoking it without this check
            // would throw a NullReferenceException.
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Implementacja interfejsu INotifyPropertyChanged.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
    }
}
