/*
 * A multi-tenant entity for one recognition of an employee by a device. The example stores it
 * through the record cache and reads it back by DeviceNo from another tenant.
 */
using System;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Face.Records;

/// <summary>
/// One recognition of an employee by a device (DeviceNo, ClientId).
/// </summary>
public class FaceRecord : Entity<Guid>, IMultiTenant
{
    public Guid? TenantId { get; set; }

    public string DeviceNo { get; set; }

    public DateTime RecordTime { get; set; }

    public Guid ClientId { get; set; }

    public Guid DepartmentId { get; set; }

    public Guid EmployeeId { get; set; }

    public Guid EmployeeTypeId { get; set; }

    public int Direction { get; set; }

    public Guid GroupId { get; set; }

    public bool IsRepeated { get; set; }
}
