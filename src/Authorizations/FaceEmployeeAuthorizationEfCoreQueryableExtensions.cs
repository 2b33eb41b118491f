/*
 * Extension hook for eager loading employee authorization queries; it returns the query unchanged,
 * whatever include says.
 */
using Microsoft.EntityFrameworkCore;
using System.Linq;
using Volo.Abp.EntityFrameworkCore;

namespace Zalvotia.Ics.Face.Authorizations;

public static class FaceEmployeeAuthorizationEfCoreQueryableExtensions
{
    public static IQueryable<FaceEmployeeAuthorization> IncludeDetails(this IQueryable<FaceEmployeeAuthorization> queryable, bool include = true)
    {
        return queryable;
    }
}
