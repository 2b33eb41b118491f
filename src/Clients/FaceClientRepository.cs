/*
 * Looks up face devices by device number across all tenants, and falls back to a copy-mapping
 * table when no device matches. Each lookup first queries FaceClients directly. On a miss, it
 * finds a FaceClientCopy row for the same number and repeats the client search with that row's
 * ToDeviceNo.
 */
using Zalvotia.Ics.Face.EntityFrameworkCore;
using Zalvotia.Ics.Face.Enums;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Volo.Abp.Caching;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Face.Clients;

public class FaceClientRepository : EfCoreRepository<IFaceDbContext, FaceClient, Guid>, IFaceClientRepository
{
    private readonly IFaceClientCopyRepository _clientCopyRepository;
    public FaceClientRepository(IDbContextProvider<IFaceDbContext> dbContextProvider, IFaceClientCopyRepository clientCopyRepository) : base(dbContextProvider)
    {
        _clientCopyRepository = clientCopyRepository;
    }

    public async Task<FaceClient> GetAsync(string deviceNo)
    {
        // Tenant filtering is switched off for the whole scope so a device can be found before its
        // tenant is known; leaving the block restores it.
        using (DataFilter.Disable<IMultiTenant>())
        {
            var query = await GetQueryableAsync();
            // DeviceNo has a non-unique index, so when duplicates exist FirstOrDefault returns
            // whichever row the database yields first.
            var entity = await AsyncExecuter.FirstOrDefaultAsync(query.Where(x => x.DeviceNo == deviceNo));
            if (entity == null)
            {
                //如果自动复制吧，就去复制表查询
                var copyClient = await _clientCopyRepository.AsyncExecuter.FirstOrDefaultAsync((await _clientCopyRepository.GetQueryableAsync()).Where(x => x.DeviceNo == deviceNo));
                if (copyClient != null)
                {
                    // Example: no client has DeviceNo A and a copy row maps A to B, so client B is
                    // returned. Only one hop is followed, and null comes back if neither lookup
                    // matches.
                    entity = await AsyncExecuter.FirstOrDefaultAsync(query.Where(x => x.DeviceNo == copyClient.ToDeviceNo));
                }    
            }
            return entity;
        }
    }

    public async Task<FaceClient> GetAsync(FaceClientType clientType, string deviceNo)
    {
        using (DataFilter.Disable<IMultiTenant>())
        {
            var query = await GetQueryableAsync();
            var entity = await AsyncExecuter.FirstOrDefaultAsync(query.Where(x => x.ClientType==clientType&& x.DeviceNo == deviceNo));
            if (entity == null)
            {
                //如果自动复制吧，就去复制表查询
                var copyClient = await _clientCopyRepository.AsyncExecuter.FirstOrDefaultAsync((await _clientCopyRepository.GetQueryableAsync()).Where(x => x.ClientType == clientType && x.DeviceNo == deviceNo));
                if (copyClient != null)
                {
                    // The redirected lookup matches on ToDeviceNo alone, without the client type
                    // condition.
                    entity = await AsyncExecuter.FirstOrDefaultAsync(query.Where(x => x.DeviceNo == copyClient.ToDeviceNo));
                }
            }
            return entity;
        }
    }
}
