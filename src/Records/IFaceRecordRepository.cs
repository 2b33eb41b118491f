/*
 * Adds a record cache: SetCacheAsync stores a record, and GetCacheAsync returns one by device
 * number.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Face.Records;

public interface IFaceRecordRepository : IRepository<FaceRecord, Guid>
{
    Task<FaceRecord> GetCacheAsync(string deviceNo);

    Task SetCacheAsync(FaceRecord entity);
}
