/*
 * A multi-tenant entity that grants one employee access to one device, whose Id goes in ClientId;
 * the tenant filter limits queries on it to the current tenant.
 */
using System;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Face.Authorizations;

/// <summary>
/// An employee's authorization on a device (ClientId).
/// </summary>
public class FaceEmployeeAuthorization : Entity<Guid>, IMultiTenant
{
    public Guid? TenantId { get; set; }

    /// <summary>
    /// Several rows may share a ClientId for one employee; GetClientIdListAsync still returns that
    /// client once.
    /// </summary>
    public Guid ClientId { get; set; }

    public Guid EmployeeId { get; set; }

    public Guid DepartmentId { get; set; }

    public Guid TypeId { get; set; }

    public string Name { get; set; }

    public string Phone { get; set; }

    public string IdCard { get; set; }

    public long ServerVersion { get; set; }

    public long ClientVersion { get; set; }

    public bool IsDeleted { get; set; }
}
