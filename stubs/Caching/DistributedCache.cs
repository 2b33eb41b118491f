// Stand-in for the distributed cache of Volo.Abp.Caching: items go as JSON to the registered
// IDistributedCache, keyed by the current tenant, the item type and the key.
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.Extensions.Caching.Distributed;
using Volo.Abp.MultiTenancy;

namespace Volo.Abp.Caching;

public class DistributedCache<TCacheItem> : IDistributedCache<TCacheItem> where TCacheItem : class
{
    private readonly IDistributedCache _cache;
    private readonly ICurrentTenant _currentTenant;

    public DistributedCache(IDistributedCache cache, ICurrentTenant currentTenant)
    {
        _cache = cache;
        _currentTenant = currentTenant;
    }

    public async Task<TCacheItem> GetAsync(string key)
    {
        var bytes = await _cache.GetAsync(NormalizeKey(key));
        return bytes == null ? null : JsonSerializer.Deserialize<TCacheItem>(bytes);
    }

    public Task SetAsync(string key, TCacheItem value)
    {
        return _cache.SetAsync(NormalizeKey(key), JsonSerializer.SerializeToUtf8Bytes(value));
    }

    private string NormalizeKey(string key)
    {
        return $"t:{_currentTenant.Id},c:{typeof(TCacheItem).FullName},k:{key}";
    }
}
