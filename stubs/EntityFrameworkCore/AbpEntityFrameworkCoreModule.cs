// Stand-in for the module of Volo.Abp.EntityFrameworkCore and the packages beside it: registers
// the stand-in's services.
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Caching;
using Volo.Abp.Modularity;

namespace Volo.Abp.EntityFrameworkCore;

public class AbpEntityFrameworkCoreModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddDistributedMemoryCache();
        context.Services.AddTransient(typeof(IDbContextProvider<>), typeof(DbContextProvider<>));
        context.Services.AddTransient(typeof(IDistributedCache<>), typeof(DistributedCache<>));
    }
}
