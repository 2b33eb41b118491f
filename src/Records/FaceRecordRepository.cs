/*
 * Repository for face records that also keeps one distributed-cache entry per device number,
 * holding the last record stored by SetCacheAsync.
 */
using Zalvotia.Ics.Face.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Volo.Abp.Caching;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;

namespace Zalvotia.Ics.Face.Records;

public class FaceRecordRepository : EfCoreRepository<FaceDbContext, FaceRecord, Guid>, IFaceRecordRepository
{
    private readonly IDistributedCache<FaceRecord> _cache;

    public FaceRecordRepository(IDbContextProvider<FaceDbContext> dbContextProvider, IDistributedCache<FaceRecord> cache) : base(dbContextProvider)
    {
        _cache = cache;
    }

    public async Task<FaceRecord> GetCacheAsync(string deviceNo)
    {
        // Switching to the host tenant keeps the cache key free of a tenant id, so Get and Set use
        // the same key across tenants.
        using (CurrentTenant.Change(null))
        {
            return await _cache.GetAsync(deviceNo);
        }
    }

    public async Task SetCacheAsync(FaceRecord entity)
    {
        using (CurrentTenant.Change(null))
        {
            // Overwrites any earlier entry for the same device, using the cache's default
            // expiration.
            await _cache.SetAsync(entity.DeviceNo, entity);
        }
    }
}
