// Stand-in for the DbContext provider of Volo.Abp.EntityFrameworkCore: with no unit of work, each
// repository keeps the one context that its provider gives it.
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;

namespace Volo.Abp.EntityFrameworkCore;

public class DbContextProvider<TDbContext> : IDbContextProvider<TDbContext>
{
    private TDbContext _dbContext;

    public DbContextProvider(IServiceProvider serviceProvider)
    {
        ServiceProvider = serviceProvider;
    }

    public IServiceProvider ServiceProvider { get; }

    public Task<TDbContext> GetDbContextAsync()
    {
        return Task.FromResult(_dbContext ??= ServiceProvider.GetRequiredService<TDbContext>());
    }
}
