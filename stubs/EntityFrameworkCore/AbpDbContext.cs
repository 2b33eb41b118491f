// Stand-in for AbpDbContext of Volo.Abp.EntityFrameworkCore: filters every IMultiTenant entity to
// the current tenant while the IMultiTenant filter is on.
using System;
using System.Linq;
using System.Reflection;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Volo.Abp.Data;
using Volo.Abp.DependencyInjection;
using Volo.Abp.MultiTenancy;

namespace Volo.Abp.EntityFrameworkCore;

public abstract class AbpDbContext<TDbContext> : DbContext, IEfCoreDbContext, ITransientDependency
    where TDbContext : DbContext
{
    protected AbpDbContext(DbContextOptions<TDbContext> options)
        : base(options)
    {
    }

    // EF Core reads these at each query, not once when the model is built.
    protected bool IsMultiTenantFilterEnabled => this.GetService<IDataFilter>().IsEnabled<IMultiTenant>();

    protected Guid? CurrentTenantId => this.GetService<ICurrentTenant>().Id;

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        var filter = typeof(AbpDbContext<TDbContext>).GetMethod(nameof(FilterByTenant), BindingFlags.Instance | BindingFlags.NonPublic);
        foreach (var entityType in modelBuilder.Model.GetEntityTypes().Where(x => typeof(IMultiTenant).IsAssignableFrom(x.ClrType)).ToList())
        {
            filter.MakeGenericMethod(entityType.ClrType).Invoke(this, new object[] { modelBuilder });
        }
    }

    private void FilterByTenant<TEntity>(ModelBuilder modelBuilder) where TEntity : class, IMultiTenant
    {
        modelBuilder.Entity<TEntity>().HasQueryFilter(x => !IsMultiTenantFilterEnabled || x.TenantId == CurrentTenantId);
    }
}
