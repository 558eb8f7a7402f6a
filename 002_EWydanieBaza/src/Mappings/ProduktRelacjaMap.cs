/*
 * Maps product-to-product relation rows for NHibernate, identified only by the two linked
 * products.
 */
using EWydanieBaza.Entities;
using FluentNHibernate.Mapping;

namespace EWydanieBaza.Mappings
{
    public class ProduktRelacjaMap : ClassMap<ProduktRelacja>
    {
        public ProduktRelacjaMap()
        {
            // The key is the ordered pair of foreign keys, so reversed pairs count as different
            // rows.
            CompositeId()
                .KeyReference(m => m.Produkt1, "Produkt1Id")
                .KeyReference(m => m.Produkt2, "Produkt2Id");
        }
    }
}
