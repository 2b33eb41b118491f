// Stand-in for EfCoreRepository of Volo.Abp.EntityFrameworkCore, which is not served here.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Data;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Domain.Entities;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Linq;
using Volo.Abp.MultiTenancy;

namespace Volo.Abp.Domain.Repositories.EntityFrameworkCore;

public class EfCoreRepository<TDbContext, TEntity, TKey> : IRepository<TEntity, TKey>, ITransientDependency
    where TDbContext : IEfCoreDbContext
    where TEntity : Entity<TKey>
{
    private readonly IDbContextProvider<TDbContext> _dbContextProvider;

    public EfCoreRepository(IDbContextProvider<TDbContext> dbContextProvider)
    {
        _dbContextProvider = dbContextProvider;
    }

    public IAsyncQueryableExecuter AsyncExecuter => _dbContextProvider.ServiceProvider.GetRequiredService<IAsyncQueryableExecuter>();

    protected IDataFilter DataFilter => _dbContextProvider.ServiceProvider.GetRequiredService<IDataFilter>();

    protected ICurrentTenant CurrentTenant => _dbContextProvider.ServiceProvider.GetRequiredService<ICurrentTenant>();

    public async Task<IQueryable<TEntity>> GetQueryableAsync()
    {
        return (await _dbContextProvider.GetDbContextAsync()).Set<TEntity>();
    }

    public virtual Task<IQueryable<TEntity>> WithDetailsAsync()
    {
        return GetQueryableAsync();
    }

    /// <summary>
    /// There is no unit of work here, so the row is saved at once.
    /// </summary>
    public async Task<TEntity> InsertAsync(TEntity entity)
    {
        var dbContext = await _dbContextProvider.GetDbContextAsync();
        dbContext.Set<TEntity>().Add(entity);
        // ABP's own InsertAsync saves only when autoSave is true or the unit of work completes;
        // the tests and the example rely on the row being stored on return.
        await dbContext.SaveChangesAsync();
        return entity;
    }

    public async Task<List<TEntity>> GetListAsync()
    {
        return await AsyncExecuter.ToListAsync(await GetQueryableAsync());
    }
}
