// Stand-in for IDbContextProvider of Volo.Abp.EntityFrameworkCore, which is not served here. Its
// ServiceProvider hands the repository the services that the framework injects into it by property.
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.EntityFrameworkCore;

public interface IDbContextProvider<TDbContext> : IServiceProviderAccessor
{
    Task<TDbContext> GetDbContextAsync();
}
