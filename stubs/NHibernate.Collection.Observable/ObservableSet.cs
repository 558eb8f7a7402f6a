// Stand-in for Iesi.Collections.Generic.ObservableSet<T> of the NHibernate.Collection.Observable library:
// an ISet<T> that raises CollectionChanged when items are added or removed.
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace Iesi.Collections.Generic
{
    public class ObservableSet<T> : ISet<T>, INotifyCollectionChanged
    {
        private readonly HashSet<T> zbior = new HashSet<T>();

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        private void Zglos(NotifyCollectionChangedAction akcja, IList elementy)
        {
            if (elementy.Count > 0 && CollectionChanged != null)
                CollectionChanged(this, new NotifyCollectionChangedEventArgs(akcja, elementy));
        }

        public bool Add(T item)
        {
            if (!zbior.Add(item)) return false;
            Zglos(NotifyCollectionChangedAction.Add, new List<T> { item });
            return true;
        }

        public bool Remove(T item)
        {
            if (!zbior.Remove(item)) return false;
            Zglos(NotifyCollectionChangedAction.Remove, new List<T> { item });
            return true;
        }

        public void Clear()
        {
            var usuniete = zbior.ToList();
            zbior.Clear();
            Zglos(NotifyCollectionChangedAction.Remove, usuniete);
        }

        public void UnionWith(IEnumerable<T> other) { foreach (var x in other.ToList()) Add(x); }
        public void ExceptWith(IEnumerable<T> other) { foreach (var x in other.ToList()) Remove(x); }
        public void IntersectWith(IEnumerable<T> other) { var inne = new HashSet<T>(other); foreach (var x in zbior.Where(x => !inne.Contains(x)).ToList()) Remove(x); }
        public void SymmetricExceptWith(IEnumerable<T> other) { foreach (var x in new HashSet<T>(other)) if (!Remove(x)) Add(x); }
        void ICollection<T>.Add(T item) { Add(item); }

        public bool IsSubsetOf(IEnumerable<T> other) { return zbior.IsSubsetOf(other); }
        public bool IsSupersetOf(IEnumerable<T> other) { return zbior.IsSupersetOf(other); }
        public bool IsProperSupersetOf(IEnumerable<T> other) { return zbior.IsProperSupersetOf(other); }
        public bool IsProperSubsetOf(IEnumerable<T> other) { return zbior.IsProperSubsetOf(other); }
        public bool Overlaps(IEnumerable<T> other) { return zbior.Overlaps(other); }
        public bool SetEquals(IEnumerable<T> other) { return zbior.SetEquals(other); }
        public bool Contains(T item) { return zbior.Contains(item); }
        public void CopyTo(T[] array, int arrayIndex) { zbior.CopyTo(array, arrayIndex); }
        public int Count { get { return zbior.Count; } }
        public bool IsReadOnly { get { return false; } }
        public IEnumerator<T> GetEnumerator() { return zbior.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
