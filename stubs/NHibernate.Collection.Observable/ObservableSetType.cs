// Stand-in for NHibernate.Collection.Observable.ObservableSetType<T> of the NHibernate.Collection.Observable
// library: an NHibernate 5 user collection type that keeps a set as an ObservableSet<T>.
using System.Collections;
using System.Collections.Generic;
using Iesi.Collections.Generic;
using NHibernate.Engine;
using NHibernate.Persister.Collection;
using NHibernate.UserTypes;

namespace NHibernate.Collection.Observable
{
    public class ObservableSetType<T> : IUserCollectionType
    {
        public IPersistentCollection Instantiate(ISessionImplementor session, ICollectionPersister persister)
        {
            return new PersistentObservableSet<T>(session);
        }

        public IPersistentCollection Wrap(ISessionImplementor session, object collection)
        {
            return new PersistentObservableSet<T>(session, (ISet<T>)collection);
        }

        public object Instantiate(int anticipatedSize)
        {
            return new ObservableSet<T>();
        }

        public IEnumerable GetElements(object collection)
        {
            return (IEnumerable)collection;
        }

        public bool Contains(object collection, object entity)
        {
            return ((ICollection<T>)collection).Contains((T)entity);
        }

        public object IndexOf(object collection, object entity)
        {
            return null;
        }

        public object ReplaceElements(object original, object target, ICollectionPersister persister, object owner, IDictionary copyCache, ISessionImplementor session)
        {
            var cel = (ICollection<T>)target;
            cel.Clear();
            foreach (T element in (IEnumerable)original)
                cel.Add(element);
            return target;
        }
    }
}
