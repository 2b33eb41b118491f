// Stand-in for IDistributedCache<TCacheItem> of Volo.Abp.Caching, which is not served here.
using System.Threading.Tasks;

namespace Volo.Abp.Caching;

public interface IDistributedCache<TCacheItem> where TCacheItem : class
{
    Task<TCacheItem> GetAsync(string key);

    Task SetAsync(string key, TCacheItem value);
}
