/*
 * Maps the face module's six entities to tables, each named with a configurable prefix and schema
 * and set up by ABP conventions. Defaults come from FaceDbProperties, and the optional callback
 * can change them before any table is mapped. Indexes are added only on FaceClient,
 * FaceEmployeeAuthorization and FaceRecord.
 */
using System;
using Zalvotia.Ics.Face.Authorizations;
using Zalvotia.Ics.Face.Clients;
using Zalvotia.Ics.Face.Records;
using Microsoft.EntityFrameworkCore;
using Volo.Abp;
using Volo.Abp.EntityFrameworkCore.Modeling;

namespace Zalvotia.Ics.Face.EntityFrameworkCore;

public static class FaceDbContextModelCreatingExtensions
{
    public static void ConfigureFace(
        this ModelBuilder builder,
        Action<FaceModelBuilderConfigurationOptions> optionsAction = null)
    {
        Check.NotNull(builder, nameof(builder));

        var options = new FaceModelBuilderConfigurationOptions(
            FaceDbProperties.DbTablePrefix,
            FaceDbProperties.DbSchema
        );

        // The callback runs before the entity blocks, so any prefix or schema change affects every
        // table name below.
        optionsAction?.Invoke(options);

        builder.Entity<FaceClient>(b =>
        {
            // With a prefix of Abp the table becomes AbpFaceClients; a null schema leaves the
            // database default.
            b.ToTable(options.TablePrefix + "FaceClients", options.Schema);
            // Applies ABP's standard mappings for base-class members, such as auditing and
            // soft-delete columns, where the entity has them.
            b.ConfigureByConvention();
            b.HasIndex(x => x.DeviceNo);
        });

        builder.Entity<FaceEmployeeAuthorization>(b =>
        {
            b.ToTable(options.TablePrefix + "FaceEmployeeAuthorizations", options.Schema);
            b.ConfigureByConvention();
            // Each HasIndex creates a separate single-column index, not a composite one, so it
            // only speeds filters on that one column.
            b.HasIndex(x => x.TenantId);
            b.HasIndex(x => x.ClientId);
            b.HasIndex(x => x.EmployeeId);
            b.HasIndex(x => x.IsDeleted);
            b.HasIndex(x => x.DepartmentId);
            b.HasIndex(x => x.TypeId);
            b.HasIndex(x => x.Name);
            b.HasIndex(x => x.Phone);
            b.HasIndex(x => x.IdCard);
            b.HasIndex(x => x.ServerVersion);
            b.HasIndex(x => x.ClientVersion);
        });

        // Records get indexes on the columns used to filter by time, device, person, direction,
        // group and repetition.
        builder.Entity<FaceRecord>(b =>
        {
            b.ToTable(options.TablePrefix + "FaceRecords", options.Schema);
            b.ConfigureByConvention();
            b.HasIndex(x => x.TenantId);
            b.HasIndex(x => x.RecordTime);
            b.HasIndex(x => x.ClientId);
            b.HasIndex(x => x.DepartmentId);
            b.HasIndex(x => x.EmployeeId);
            b.HasIndex(x => x.EmployeeTypeId);
            b.HasIndex(x => x.Direction);
            b.HasIndex(x => x.GroupId);
            b.HasIndex(x => x.IsRepeated);
        });
        
        builder.Entity<FaceClientGroup>(b =>
        {
            b.ToTable(options.TablePrefix + "FaceClientGroups", options.Schema);
            b.ConfigureByConvention();
        });
        
        builder.Entity<FaceClientCopy>(b =>
        {
            b.ToTable(options.TablePrefix + "FaceClientCopies", options.Schema);
            b.ConfigureByConvention();
        });
        
        builder.Entity<FaceAttendanceSetting>(b =>
        {
            b.ToTable(options.TablePrefix + "FaceAttendanceSettings", options.Schema);
            b.ConfigureByConvention();
        });
    }
}
