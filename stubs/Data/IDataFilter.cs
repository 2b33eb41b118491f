// Stand-in for IDataFilter of Volo.Abp.Data, which is not served here.
using System;

namespace Volo.Abp.Data;

public interface IDataFilter
{
    IDisposable Disable<TFilter>();

    bool IsEnabled<TFilter>();
}
