// Stand-in for ABP's Volo.Abp.Ddd.Domain package, which is not served here: the entity bases
// that the helmet module's entities use, and the exception for an id that no entity has.
using System;

namespace Volo.Abp.Domain.Entities
{
    public abstract class Entity<TKey>
    {
        public TKey Id { get; set; }
    }

    public class EntityNotFoundException : Exception
    {
        public EntityNotFoundException(Type entityType, object id)
            : base($"There is no such an entity. Entity type: {entityType.FullName}, id: {id}")
        {
        }
    }
}

namespace Volo.Abp.Domain.Entities.Auditing
{
    /// <summary>The times are set when the entity is saved.</summary>
    public abstract class FullAuditedAggregateRoot<TKey> : Entity<TKey>
    {
        public DateTime CreationTime { get; set; }
        public DateTime? LastModificationTime { get; set; }
    }
}
