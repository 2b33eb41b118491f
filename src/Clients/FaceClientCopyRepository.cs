/*
 * Repository for device copy mappings, built on the IFaceDbContext abstraction;
 * FaceClientRepository reads it to redirect device numbers that have no client.
 */
using Zalvotia.Ics.Face.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;

namespace Zalvotia.Ics.Face.Clients;

public class FaceClientCopyRepository : EfCoreRepository<IFaceDbContext, FaceClientCopy, Guid>, IFaceClientCopyRepository
{
    public FaceClientCopyRepository(IDbContextProvider<IFaceDbContext> dbContextProvider) : base(dbContextProvider)
    {
    }

    /// <summary>
    /// Detail queries equal the plain queryable, because IncludeDetails adds no Include calls for
    /// this entity.
    /// </summary>
    public override async Task<IQueryable<FaceClientCopy>> WithDetailsAsync()
    {
        return (await GetQueryableAsync()).IncludeDetails();
    }
}
