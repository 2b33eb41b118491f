/*
 * Exposes the Face database's tables as DbSets so that repositories can query them through this
 * interface.
 */
using Zalvotia.Ics.Face.Authorizations;
using Zalvotia.Ics.Face.Clients;
using Zalvotia.Ics.Face.Records;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Data;
using Volo.Abp.EntityFrameworkCore;

namespace Zalvotia.Ics.Face.EntityFrameworkCore
{
    /// <summary>
    /// ABP looks up this context's connection string under the name Face.
    /// </summary>
    [ConnectionStringName("Face")]
    public interface IFaceDbContext : IEfCoreDbContext
    {
        DbSet<FaceClient> FaceClients { get; set; }
        DbSet<FaceEmployeeAuthorization> FaceEmployeeAuthorizations { get; set; }
        DbSet<FaceRecord> FaceRecords { get; set; }
        DbSet<FaceClientGroup> FaceClientGroups { get; set; }
        DbSet<FaceClientCopy> FaceClientCopies { get; set; }
        DbSet<FaceAttendanceSetting> FaceAttendanceSettings { get; set; }
    }
}
