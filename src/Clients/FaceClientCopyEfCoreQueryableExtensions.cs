/*
 * Eager-loading hook for copy-table queries; it returns the query as is, whatever include says.
 */
using Microsoft.EntityFrameworkCore;
using System.Linq;
using Volo.Abp.EntityFrameworkCore;

namespace Zalvotia.Ics.Face.Clients;

public static class FaceClientCopyEfCoreQueryableExtensions
{
    public static IQueryable<FaceClientCopy> IncludeDetails(this IQueryable<FaceClientCopy> queryable, bool include = true)
    {
        return queryable;
    }
}
