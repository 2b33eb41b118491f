// Stand-in for IEntityCache of Volo.Abp.Ddd.Domain. The Face repositories only hold one, so it has
// no members.
namespace Volo.Abp.Domain.Entities.Caching;

public interface IEntityCache<TEntity, TKey> where TEntity : Entity<TKey>
{
}
