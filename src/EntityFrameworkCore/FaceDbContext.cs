/*
 * EF Core context for the face module, exposing one DbSet per entity and handing table mapping to
 * ConfigureFace.
 */
using Zalvotia.Ics.Face.Authorizations;
using Zalvotia.Ics.Face.Clients;
using Zalvotia.Ics.Face.Records;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Data;
using Volo.Abp.EntityFrameworkCore;

namespace Zalvotia.Ics.Face.EntityFrameworkCore;

/// <summary>
/// Uses the connection string named Face, so this module can point at its own database.
/// </summary>
[ConnectionStringName("Face")]
public class FaceDbContext : AbpDbContext<FaceDbContext>, IFaceDbContext
{
    /* Add DbSet properties for your Aggregate Roots / Entities here. */
    public DbSet<FaceClient> FaceClients { get; set; }
    public DbSet<FaceEmployeeAuthorization> FaceEmployeeAuthorizations { get; set; }
    public DbSet<FaceRecord> FaceRecords { get; set; }
    public DbSet<FaceClientGroup> FaceClientGroups { get; set; }
    public DbSet<FaceClientCopy> FaceClientCopies { get; set; }
    public DbSet<FaceAttendanceSetting> FaceAttendanceSettings { get; set; }
    
    public FaceDbContext(DbContextOptions<FaceDbContext> options)
        : base(options)
    {

    }

    protected override void OnModelCreating(ModelBuilder builder)
    {
        // Base configuration runs first, so ABP's own model setup is in place before the face
        // tables are mapped.
        base.OnModelCreating(builder);
        /* Configure your own tables/entities inside here */

        builder.ConfigureFace();
    }
}
