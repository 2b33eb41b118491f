/*
 * Eager-loading hook for record queries; it returns the query as is, whatever include says.
 */
using Microsoft.EntityFrameworkCore;
using System.Linq;
using Volo.Abp.EntityFrameworkCore;

namespace Zalvotia.Ics.Face.Records;

public static class FaceRecordEfCoreQueryableExtensions
{
    public static IQueryable<FaceRecord> IncludeDetails(this IQueryable<FaceRecord> queryable, bool include = true)
    {
        return queryable;
    }
}
