// Stand-in for AddEntityCache of Volo.Abp.Ddd.Domain, which is not served here.
using Microsoft.Extensions.DependencyInjection;

namespace Volo.Abp.Domain.Entities.Caching;

public static class EntityCacheServiceCollectionExtensions
{
    public static IServiceCollection AddEntityCache<TEntity, TKey>(this IServiceCollection services)
        where TEntity : Entity<TKey>
    {
        return services.AddTransient<IEntityCache<TEntity, TKey>, EntityCache<TEntity, TKey>>();
    }
}
