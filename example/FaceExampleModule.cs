using Microsoft.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Modularity;
using Zalvotia.Ics.Face.EntityFrameworkCore;

namespace Zalvotia.Ics.Face.Example;

/// <summary>
/// The host's module: loads the Face EF Core module on SQLite.
/// </summary>
[DependsOn(typeof(FaceEntityFrameworkCoreModule))]
public class FaceExampleModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpDbContextOptions>(options => options.Configure = (builder, connectionString) => builder.UseSqlite(connectionString));
    }
}
