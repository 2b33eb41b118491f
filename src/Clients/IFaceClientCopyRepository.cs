/*
 * The device-alias repository, with only the generic IRepository members.
 */
using System;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Face.Clients;

public interface IFaceClientCopyRepository : IRepository<FaceClientCopy, Guid>
{
}
