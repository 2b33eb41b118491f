// Stand-in for the data filter of Volo.Abp.Data: every filter is on until disabled, ambient per
// async flow.
using System;
using System.Collections.Immutable;
using System.Threading;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.Data;

public class DataFilter : IDataFilter, ISingletonDependency
{
    private static readonly AsyncLocal<ImmutableHashSet<Type>> Disabled = new();

    public IDisposable Disable<TFilter>()
    {
        var before = Disabled.Value;
        Disabled.Value = (before ?? ImmutableHashSet<Type>.Empty).Add(typeof(TFilter));
        return new DisposeAction(() => Disabled.Value = before);
    }

    public bool IsEnabled<TFilter>()
    {
        return Disabled.Value?.Contains(typeof(TFilter)) != true;
    }
}
