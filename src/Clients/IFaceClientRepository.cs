/*
 * Finds a device by its own number or by an alias number, and optionally requires the matched
 * device's or alias's type.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;
using Zalvotia.Ics.Face.Enums;

namespace Zalvotia.Ics.Face.Clients;

public interface IFaceClientRepository : IRepository<FaceClient, Guid>
{
    Task<FaceClient> GetAsync(string deviceNo);

    Task<FaceClient> GetAsync(FaceClientType clientType, string deviceNo);
}
