// Stand-in for HappyNomad.BidirectionalAssociations.OneToManyAssocSync of the NHibernate.Collection.Observable
// library: keeps the many side's back-reference in step with a one side's observable collection.
using System.Collections.Specialized;

namespace HappyNomad.BidirectionalAssociations
{
    public class OneToManyAssocSync
    {
        private readonly object thisOneSide;
        private readonly string manyToOnePropertyName;

        public OneToManyAssocSync(object thisOneSide, string manyToOnePropertyName)
        {
            this.thisOneSide = thisOneSide;
            this.manyToOnePropertyName = manyToOnePropertyName;
        }

        /// <summary>
        /// Added items get the one side in their back-reference property; removed items that still
        /// point at it get null.
        /// </summary>
        public void UpdateManySide(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
                foreach (var element in e.NewItems)
                    element.GetType().GetProperty(manyToOnePropertyName).SetValue(element, thisOneSide, null);
            if (e.OldItems != null)
                foreach (var element in e.OldItems)
                {
                    var wlasciwosc = element.GetType().GetProperty(manyToOnePropertyName);
                    if (ReferenceEquals(wlasciwosc.GetValue(element, null), thisOneSide))
                        wlasciwosc.SetValue(element, null, null);
                }
        }
    }
}
