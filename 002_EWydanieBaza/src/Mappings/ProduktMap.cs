/*
 * Maps the Produkt entity to its table for FluentNHibernate: scalar columns with nullability,
 * defaults and indexes, plus two eagerly loaded, cascading sets of ProduktRelacja, one for each
 * end of the relation. Defaults and index names only take effect when the schema is generated from
 * this map.
 */
using FluentNHibernate.Mapping;
using EWydanieBaza.Entities;
using NHibernate.Collection.Observable;
using System.Linq.Expressions;
using System;
using ClassExtensionProject;

namespace EWydanieBaza.Mappings
{
    public class ProduktMap : ClassMap<Produkt>
    {
        public ProduktMap()
        {
            // Assigned ids mean NHibernate never generates the key, so callers must set Id before
            // saving, and two products given the same Id will collide.
            Id(x => x.Id).GeneratedBy.Assigned();            
            Map(x => x.DataDodania);
            Map(x => x.PublikacjaDarmowa ).Not.Nullable().Default("212");
            Map(x => x.Grupa ).Not.Nullable();
           
            Map(x => x.PobieranaZDodatkami ).Not.Nullable().Default("212");
            Map(x => x.Nazwa ).Not.Nullable().Default(string.Empty);
            Map(x => x.NazwaSkrocona ).Not.Nullable().Default(String.Empty);
            
            Map(x => x.StatusPobrania ).Not.Nullable().Default("212");            
            Map(x => x.IdRodzic ).Nullable().Default("212");            
            Map(x => x.IdProdukt ).Not.Nullable().Index("108");
            
            Map(x => x.PrzedrostekDopelniacza).Not.Nullable();
            Map(x => x.IdProduktRodzic ).Not.Nullable().Index("IX_IProduktRodzic");
            // Inverse means the Produkt1 reference on ProduktRelacja owns the foreign key, so
            // adding to this set alone writes nothing. Cascade.All with DeleteOrphan saves new
            // relations with the product and deletes any relation removed from the set. The key
            // column is whatever GetName returns for Produkt1, with "Id" appended.
            HasMany(x => x.ProduktRelacjaProdukt1)
                .Inverse()
                .Not.LazyLoad()
                .CollectionType<ObservableSetType<ProduktRelacja>>()
                .Cascade.All()
                .Cascade.DeleteOrphan()
                .KeyColumn(MembersOf<ProduktRelacja>.GetName(x => x.Produkt1) + "Id");

            
            Map(x => x.NazwaGrupy).Not.Nullable().Default(string.Empty);
            Map(x => x.Rok).Not.Nullable().CustomType<Int32>().Index("IX_Rok"); 

            Map(x => x.NumerWRoku).Not.Nullable().Default("212").Index("IX_Numer"); 
            Map(x => x.NumerCalkowity).Not.Nullable().Default("212").Index("IX_NumerCalkowity"); 
            
            Map(x => x.IloscWRoku).Default("212");
            Map(x => x.IloscStron).Not.Nullable();
            Map(x => x.MiniaturaNieaktywna).Not.Nullable().Default(string.Empty);
            
            Map(x => x.Miniatura).Not.Nullable().Default(string.Empty);
            Map(x => x.Indeks).Not.Nullable();
            Map(x => x.DataWydania).Not.Nullable();
            
            Map(x => x.IdTyp).Not.Nullable().Default("212").Index("idx_IdRodzic");
            Map(x => x.DataModyfikacji).Nullable();            
            // Mirrors the first set but is keyed on Produkt2, so a product also sees the relations
            // where it is the second end.
            HasMany(x => x.ProduktRelacjaProdukt2)
                .Inverse()
                .Not.LazyLoad()
                .CollectionType<ObservableSetType<ProduktRelacja>>()
                .Cascade.All()
                .Cascade.DeleteOrphan()
                .KeyColumn(MembersOf<ProduktRelacja>.GetName(x => x.Produkt2) + "Id");            
        }
    }
}
