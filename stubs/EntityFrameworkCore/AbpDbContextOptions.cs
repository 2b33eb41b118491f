// Stand-in for AbpDbContextOptions of Volo.Abp.EntityFrameworkCore: the host picks the EF Core
// provider here, given the context's connection string.
using System;
using Microsoft.EntityFrameworkCore;

namespace Volo.Abp.EntityFrameworkCore;

public class AbpDbContextOptions
{
    public Action<DbContextOptionsBuilder, string> Configure { get; set; }
}
