/*
 * Eager-loading hook for client group queries; it returns the query as is, whatever include says.
 */
using Microsoft.EntityFrameworkCore;
using System.Linq;
using Volo.Abp.EntityFrameworkCore;

namespace Zalvotia.Ics.Face.Clients;

public static class FaceClientGroupEfCoreQueryableExtensions
{
    public static IQueryable<FaceClientGroup> IncludeDetails(this IQueryable<FaceClientGroup> queryable, bool include = true)
    {
        return queryable;
    }
}
