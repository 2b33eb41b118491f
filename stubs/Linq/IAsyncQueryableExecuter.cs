// Stand-in for IAsyncQueryableExecuter of Volo.Abp.Ddd.Domain, which is not served here.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Volo.Abp.Linq;

public interface IAsyncQueryableExecuter
{
    Task<T> FirstOrDefaultAsync<T>(IQueryable<T> queryable);

    Task<List<T>> ToListAsync<T>(IQueryable<T> queryable);
}
