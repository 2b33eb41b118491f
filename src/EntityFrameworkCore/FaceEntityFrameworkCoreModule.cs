/*
 * Registers the face EF Core context with custom repositories for its six entities, plus entity
 * caches for clients and client groups.
 */
using System;
using Zalvotia.Ics.Face.Authorizations;
using Zalvotia.Ics.Face.Clients;
using Zalvotia.Ics.Face.Records;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Domain.Entities.Caching;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Face.EntityFrameworkCore;

/// <summary>
/// Depends on the domain and ABP EF Core modules, so their services are configured before this one.
/// </summary>
[DependsOn(
    typeof(FaceDomainModule),
    typeof(AbpEntityFrameworkCoreModule)
)]
public class FaceEntityFrameworkCoreModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddAbpDbContext<FaceDbContext>(options =>
        {
            // Each AddRepository makes the default repository for that entity resolve to the
            // custom class instead.
            options.AddRepository<FaceClient, FaceClientRepository>()
              .AddRepository<FaceEmployeeAuthorization, FaceEmployeeAuthorizationRepository>()
              .AddRepository<FaceRecord, FaceRecordRepository>()
              .AddRepository<FaceClientGroup, FaceClientGroupRepository>()
              .AddRepository<FaceClientCopy, FaceClientCopyRepository>()
              .AddRepository<FaceAttendanceSetting, FaceAttendanceSettingRepository>(); 

            // Provides IEntityCache lookups by Guid for FaceClient and FaceClientGroup.
            context.Services.AddEntityCache<FaceClient, Guid>();
            context.Services.AddEntityCache<FaceClientGroup, Guid>();
        });
    }
}
