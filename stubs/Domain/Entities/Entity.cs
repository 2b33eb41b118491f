// Stand-in for Entity<TKey> of Volo.Abp.Ddd.Domain, which is not served here.
namespace Volo.Abp.Domain.Entities;

public abstract class Entity<TKey>
{
    public virtual TKey Id { get; set; }
}
