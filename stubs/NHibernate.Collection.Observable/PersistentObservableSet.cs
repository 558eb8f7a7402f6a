// Stand-in for the persistent wrapper of the NHibernate.Collection.Observable library: NHibernate's
// PersistentGenericSet<T> over an ObservableSet<T>, passing on the wrapped set's CollectionChanged.
using System.Collections.Generic;
using System.Collections.Specialized;
using Iesi.Collections.Generic;
using NHibernate.Collection.Generic;
using NHibernate.Engine;
using NHibernate.Persister.Collection;

namespace NHibernate.Collection.Observable
{
    public class PersistentObservableSet<T> : PersistentGenericSet<T>, INotifyCollectionChanged
    {
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public PersistentObservableSet(ISessionImplementor session) : base(session)
        {
        }

        public PersistentObservableSet(ISessionImplementor session, ISet<T> original) : base(session, original)
        {
            Podlacz();
        }

        public override void BeforeInitialize(ICollectionPersister persister, int anticipatedSize)
        {
            base.BeforeInitialize(persister, anticipatedSize);
            Podlacz();
        }

        private void Podlacz()
        {
            var obserwowany = WrappedSet as INotifyCollectionChanged;
            if (obserwowany != null)
                obserwowany.CollectionChanged += (s, e) => { if (CollectionChanged != null) CollectionChanged(this, e); };
        }
    }
}
