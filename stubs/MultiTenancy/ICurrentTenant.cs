// Stand-in for ICurrentTenant of Volo.Abp.MultiTenancy, which is not served here.
using System;

namespace Volo.Abp.MultiTenancy;

public interface ICurrentTenant
{
    Guid? Id { get; }

    IDisposable Change(Guid? id);
}
