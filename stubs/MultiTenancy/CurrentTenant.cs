// Stand-in for the current tenant of Volo.Abp.MultiTenancy: ambient per async flow.
using System;
using System.Threading;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.MultiTenancy;

public class CurrentTenant : ICurrentTenant, ISingletonDependency
{
    private static readonly AsyncLocal<Guid?> Current = new();

    public Guid? Id => Current.Value;

    public IDisposable Change(Guid? id)
    {
        var before = Current.Value;
        Current.Value = id;
        return new DisposeAction(() => Current.Value = before);
    }
}
