/*
 * Contract exposing a boolean flag that marks an entity as deleted.
 */
namespace EWydanieBaza.Interfaces
{
    public interface ISoftDeletable
    {
        bool IsDeleted { get; set; }
    }
}
