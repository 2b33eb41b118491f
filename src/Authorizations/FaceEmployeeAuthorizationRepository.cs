/*
 * Reads employee authorization rows from the Face database, using ABP's EF Core repository base
 * for the DbContext and async query execution. Both lookups filter on the employee.
 */
using Zalvotia.Ics.Face.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;

namespace Zalvotia.Ics.Face.Authorizations
{
    public class FaceEmployeeAuthorizationRepository : EfCoreRepository<FaceDbContext, FaceEmployeeAuthorization, Guid>, IFaceEmployeeAuthorizationRepository
    {
        public FaceEmployeeAuthorizationRepository(IDbContextProvider<FaceDbContext> dbContextProvider) : base(dbContextProvider)
        {
        }

        public virtual async Task<FaceEmployeeAuthorization> GetAsync(Guid clientId, Guid employeeId)
        {
            // Matches one client and employee pair, and returns null when no row matches.
            var queryable = (await GetQueryableAsync()).Where(x => x.ClientId == clientId && x.EmployeeId == employeeId);
            return await AsyncExecuter.FirstOrDefaultAsync(queryable);
        }

        public virtual async Task<List<Guid>> GetClientIdListAsync(Guid employeeId)
        {
            var queryable = await GetQueryableAsync();
            // Grouping on ClientId and keeping only the keys yields each client once, even when
            // the employee has several rows for it.
            return await AsyncExecuter.ToListAsync(queryable.Where(x => x.EmployeeId == employeeId).GroupBy(x => x.ClientId).Select(g => g.Key));
        }
    }
}
