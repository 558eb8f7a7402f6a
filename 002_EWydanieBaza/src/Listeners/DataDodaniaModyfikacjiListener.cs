using System;
using System.Threading;
using System.Threading.Tasks;
using NHibernate;
using NHibernate.Event;
using NHibernate.Event.Default;
using ClassExtensionProject;
using EWydanieBaza.Interfaces;


namespace EWydanieBaza.Listeners
{
    /// <summary>
    /// Stamps creation and modification times on entities implementing IModifyTimeRegistrable;
    /// register it for both pre-insert and pre-update events.
    /// </summary>
    public class DataDodaniaModyfikacjiListener : IPreInsertEventListener, IPreUpdateEventListener
    {
        #region Implementation of IPreInsertEventListener

        public bool OnPreInsert(PreInsertEvent @event)
        {
            if (@event.Entity is IModifyTimeRegistrable)
            {
                // SET NEW CREATED @...
                var propertyName = MembersOf<IModifyTimeRegistrable>.GetName<DateTime>(p => p.DataDodania);
                // Uses local server time, not UTC, so stored times follow the server's time zone.
                var dataDodania = DateTime.Now;
                // NHibernate writes from the state array, not the entity, so the value must go
                // into state; the entity is set too so it matches what was saved.
                ObjectSet(@event.Persister, @event.State, propertyName, dataDodania);
                (@event.Entity as IModifyTimeRegistrable).DataDodania = dataDodania;
            }
            // Returning false lets the insert proceed; true would veto it.
            return false;
        }

        // NHibernate 5 also calls the async form; it runs the synchronous one.
        public Task<bool> OnPreInsertAsync(PreInsertEvent @event, CancellationToken cancellationToken)
        {
            return Task.FromResult(OnPreInsert(@event));
        }

        #endregion

        #region Implementation of IPreUpdateEventListener

        public bool OnPreUpdate(PreUpdateEvent @event)
        {
            if (@event.Entity is IModifyTimeRegistrable)
            {
                // SET MODIFIED @...
                var propertyName = MembersOf<IModifyTimeRegistrable>.GetName<Nullable<DateTime>>(p => p.DataModyfikacji);
                var dataModyfikacji = DateTime.Now;
                // Without this write to state, the update would save the old modification time
                // even though the entity shows the new one.
                ObjectSet(@event.Persister, @event.State, propertyName, dataModyfikacji);
                (@event.Entity as IModifyTimeRegistrable).DataModyfikacji = dataModyfikacji;
            }
            return false;
        }

        // NHibernate 5 also calls the async form; it runs the synchronous one.
        public Task<bool> OnPreUpdateAsync(PreUpdateEvent @event, CancellationToken cancellationToken)
        {
            return Task.FromResult(OnPreUpdate(@event));
        }

        #endregion

        #region METHODS

        private void ObjectSet(NHibernate.Persister.Entity.IEntityPersister persister, Object[] state, String propertyName, Object value)
        {
            // get every property name in persister
            var propsnames = persister.PropertyNames;
            // find out what's the position of given property
            int pos = Array.IndexOf(propsnames, propertyName);
            // A property missing from the mapping is skipped silently, so the timestamp is not
            // saved and no error is raised.
            if (pos == -1)
                // if not found, there's something wrong... RETURN
                return;
            // else set value on object
            state[pos] = value;
        }

        #endregion
    }
}
