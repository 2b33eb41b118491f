// Stand-in for the repository registration of Volo.Abp.EntityFrameworkCore. Volo.Abp.Core's
// conventional registration already exposes each repository as its IRepository<TEntity, TKey>,
// and the stand-in has no default repository for AddRepository to replace.
namespace Volo.Abp.EntityFrameworkCore;

public class AbpDbContextRegistrationOptions
{
    public AbpDbContextRegistrationOptions AddRepository<TEntity, TRepository>()
    {
        return this;
    }
}
