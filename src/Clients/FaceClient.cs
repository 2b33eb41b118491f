using System;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;
using Zalvotia.Ics.Face.Enums;

namespace Zalvotia.Ics.Face.Clients;

/// <summary>
/// A face-recognition device, known by its DeviceNo.
/// </summary>
public class FaceClient : Entity<Guid>, IMultiTenant
{
    public Guid? TenantId { get; set; }

    public string DeviceNo { get; set; }

    public FaceClientType ClientType { get; set; }
}
