/*
 * EF Core repository for attendance settings that adds nothing to the generic ABP repository. It
 * works against the FaceDbContext supplied by the context provider.
 */
using System;
using System.Linq.Expressions;
using Zalvotia.Ics.Face.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;

namespace Zalvotia.Ics.Face.Clients;

public class FaceAttendanceSettingRepository : EfCoreRepository<FaceDbContext, FaceAttendanceSetting, Guid>, IFaceAttendanceSettingRepository
{
    private Volo.Abp.Domain.Entities.Caching.IEntityCache<FaceAttendanceSetting, Guid> _cache;
    public FaceAttendanceSettingRepository(IDbContextProvider<FaceDbContext> dbContextProvider) : base(dbContextProvider)
    {
    }
}
