/*
 * Finds one authorization by client and employee, giving null when none matches, or lists an
 * employee's client ids, each once.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Face.Authorizations;

public interface IFaceEmployeeAuthorizationRepository : IRepository<FaceEmployeeAuthorization, Guid>
{
    Task<FaceEmployeeAuthorization> GetAsync(Guid clientId, Guid employeeId);

    Task<List<Guid>> GetClientIdListAsync(Guid employeeId);
}
