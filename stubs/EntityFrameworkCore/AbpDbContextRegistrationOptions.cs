// Stand-in for the repository registration of Volo.Abp.EntityFrameworkCore, which is not served
// here.
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Domain.Repositories;

namespace Volo.Abp.EntityFrameworkCore;

public class AbpDbContextRegistrationOptions
{
    private readonly IServiceCollection _services;

    public AbpDbContextRegistrationOptions(IServiceCollection services)
    {
        _services = services;
    }

    public AbpDbContextRegistrationOptions AddRepository<TEntity, TRepository>()
    {
        foreach (var repositoryType in typeof(TRepository).GetInterfaces().Where(x => x.IsGenericType && x.GetGenericTypeDefinition() == typeof(IRepository<,>)))
        {
            _services.AddTransient(repositoryType, typeof(TRepository));
        }
        return this;
    }
}
