using System.Threading;
using System.Threading.Tasks;
using NHibernate;
using NHibernate.Event;
using NHibernate.Event.Default;
using EWydanieBaza.Interfaces;



namespace EWydanieBaza.Listeners
{
    /// <summary>
    /// Entities implementing ISoftDeletable with IsDeleted set are inserted or updated like any
    /// other, so the record stays stored with its flag; nothing is deleted at save time.
    /// </summary>
    public class SoftDeleteListener : IPreInsertEventListener, IPreUpdateEventListener
    {

        #region Implementation of IPreInsertEventListener

        public bool OnPreInsert(PreInsertEvent @event)
        {
            ProcessEntity(@event.Entity, @event.Session);

            // False keeps the insert going.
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
            ProcessEntity(@event.Entity, @event.Session);

            return false;
        }

        // NHibernate 5 also calls the async form; it runs the synchronous one.
        public Task<bool> OnPreUpdateAsync(PreUpdateEvent @event, CancellationToken cancellationToken)
        {
            return Task.FromResult(OnPreUpdate(@event));
        }

        #endregion


        #region Methods

        private void ProcessEntity(object entity, IEventSource session)
        {
            if (!(entity is ISoftDeletable))
                return;


            var softDeletable = (ISoftDeletable)entity;

            if (!softDeletable.IsDeleted)
                return;


            // Deleted records stay stored, and the session is not used from inside the pre-event:
            // the flag is written with the row.

        }

        #endregion
    }
}
