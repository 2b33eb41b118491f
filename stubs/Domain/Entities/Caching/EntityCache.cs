// Stand-in for the entity cache of Volo.Abp.Ddd.Domain: registered for an entity, called by none.
namespace Volo.Abp.Domain.Entities.Caching;

public class EntityCache<TEntity, TKey> : IEntityCache<TEntity, TKey> where TEntity : Entity<TKey>
{
}
