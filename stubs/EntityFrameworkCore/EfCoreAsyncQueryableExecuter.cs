// Stand-in for the EF Core queryable executer of Volo.Abp.EntityFrameworkCore: hands on to EF
// Core's async operators.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Linq;

namespace Volo.Abp.EntityFrameworkCore;

public class EfCoreAsyncQueryableExecuter : IAsyncQueryableExecuter, ISingletonDependency
{
    public Task<T> FirstOrDefaultAsync<T>(IQueryable<T> queryable)
    {
        return queryable.FirstOrDefaultAsync();
    }

    public Task<List<T>> ToListAsync<T>(IQueryable<T> queryable)
    {
        return queryable.ToListAsync();
    }
}
