// Stand-in for IRepository of Volo.Abp.Ddd.Domain, which is not served here.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Linq;

namespace Volo.Abp.Domain.Repositories;

public interface IRepository<TEntity, TKey> where TEntity : Entity<TKey>
{
    IAsyncQueryableExecuter AsyncExecuter { get; }

    Task<IQueryable<TEntity>> GetQueryableAsync();

    Task<IQueryable<TEntity>> WithDetailsAsync();

    /// <summary>
    /// ABP's InsertAsync also takes autoSave and a cancellation token; this one takes only the
    /// entity.
    /// </summary>
    Task<TEntity> InsertAsync(TEntity entity);

    Task<List<TEntity>> GetListAsync();
}
