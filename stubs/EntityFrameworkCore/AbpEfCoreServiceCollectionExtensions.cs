// Stand-in for AddAbpDbContext of Volo.Abp.EntityFrameworkCore: the context's options come from
// the connection string that its [ConnectionStringName] names, else "Default".
using System;
using System.Reflection;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.Data;

namespace Volo.Abp.EntityFrameworkCore;

public static class AbpEfCoreServiceCollectionExtensions
{
    public static IServiceCollection AddAbpDbContext<TDbContext>(this IServiceCollection services, Action<AbpDbContextRegistrationOptions> optionsBuilder)
        where TDbContext : AbpDbContext<TDbContext>
    {
        services.AddSingleton(serviceProvider =>
        {
            var configuration = serviceProvider.GetRequiredService<IConfiguration>();
            // A context without [ConnectionStringName] throws here; ABP instead falls back to the
            // context type's full name.
            var name = typeof(TDbContext).GetCustomAttribute<ConnectionStringNameAttribute>().Name;
            var builder = new DbContextOptionsBuilder<TDbContext>().UseApplicationServiceProvider(serviceProvider);
            serviceProvider.GetRequiredService<IOptions<AbpDbContextOptions>>().Value.Configure(
                builder,
                configuration.GetConnectionString(name) ?? configuration.GetConnectionString("Default"));
            return builder.Options;
        });
        optionsBuilder(new AbpDbContextRegistrationOptions());
        return services;
    }
}
