// Stand-in for ConfigureByConvention of Volo.Abp.EntityFrameworkCore. The Face entities have no
// audit or extra-property columns, and the tenant filter is set by AbpDbContext, so no convention
// is left to apply.
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Volo.Abp.EntityFrameworkCore.Modeling;

public static class AbpEntityTypeBuilderExtensions
{
    public static void ConfigureByConvention(this EntityTypeBuilder b)
    {
    }
}
