/*
 * A key-only entity for which the module registers an entity cache.
 */
using System;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.Face.Clients;

public class FaceClientGroup : Entity<Guid>
{
}
