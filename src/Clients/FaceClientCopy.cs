using System;
using Volo.Abp.Domain.Entities;
using Zalvotia.Ics.Face.Enums;

namespace Zalvotia.Ics.Face.Clients;

/// <summary>
/// A device alias: DeviceNo stands for the device whose number is ToDeviceNo.
/// </summary>
public class FaceClientCopy : Entity<Guid>
{
    public string DeviceNo { get; set; }

    public string ToDeviceNo { get; set; }

    public FaceClientType ClientType { get; set; }
}
