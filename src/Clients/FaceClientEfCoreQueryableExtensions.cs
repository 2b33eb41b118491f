/*
 * Eager-loading hook for client queries; it returns the query as is, whatever include says.
 */
using Microsoft.EntityFrameworkCore;
using System.Linq;
using Volo.Abp.EntityFrameworkCore;

namespace Zalvotia.Ics.Face.Clients;

public static class FaceClientEfCoreQueryableExtensions
{
    public static IQueryable<FaceClient> IncludeDetails(this IQueryable<FaceClient> queryable, bool include = true)
    {
        return queryable;
    }
}
