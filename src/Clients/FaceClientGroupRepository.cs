/*
 * EF Core repository for client groups that adds nothing to the generic ABP repository. It works
 * against the FaceDbContext supplied by the context provider.
 */
using System;
using System.Linq.Expressions;
using Zalvotia.Ics.Face.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Caching;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;

namespace Zalvotia.Ics.Face.Clients;

public class FaceClientGroupRepository : EfCoreRepository<FaceDbContext, FaceClientGroup, Guid>, IFaceClientGroupRepository
{
    private Volo.Abp.Domain.Entities.Caching.IEntityCache<FaceClientGroup, Guid> _cache;
    public FaceClientGroupRepository(IDbContextProvider<FaceDbContext> dbContextProvider) : base(dbContextProvider)
    {
    }
}
