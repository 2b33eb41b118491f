/*
 * Checks that the face-record cache keeps the last record set for a device and returns it under
 * any tenant, and that a device never cached reads back as null.
 */
using Volo.Abp.MultiTenancy;
using Xunit;
using Zalvotia.Ics.Face.Records;

namespace Zalvotia.Ics.Face.Tests;

public class FaceRecordRepositoryTests : IClassFixture<FaceFixture>
{
    private readonly FaceFixture _fixture;

    public FaceRecordRepositoryTests(FaceFixture fixture)
    {
        _fixture = fixture;
    }

    [Fact]
    public async Task The_cache_gives_the_last_record_of_a_device_to_any_tenant()
    {
        var records = _fixture.Get<IFaceRecordRepository>();
        var currentTenant = _fixture.Get<ICurrentTenant>();
        var tenantA = Guid.NewGuid();
        var record = new FaceRecord
        {
            Id = Guid.NewGuid(), TenantId = tenantA, DeviceNo = "R-1", RecordTime = new DateTime(2026, 12, 1, 8, 30, 0), ClientId = Guid.NewGuid(), DepartmentId = Guid.NewGuid(),
            EmployeeId = Guid.NewGuid(), EmployeeTypeId = Guid.NewGuid(), Direction = 1, GroupId = Guid.NewGuid(), IsRepeated = true
        };
        using (currentTenant.Change(tenantA))
        {
            // A bare record for the same device is cached first, so the later read shows that the
            // second write replaced it.
            await records.SetCacheAsync(new FaceRecord { DeviceNo = "R-1" });
            await records.SetCacheAsync(record);
        }

        // A new random tenant id differs from tenantA, so these reads cross tenants.
        using (currentTenant.Change(Guid.NewGuid()))
        {
            Assert.Equivalent(record, await records.GetCacheAsync("R-1"), strict: true);
            Assert.Null(await records.GetCacheAsync("R-2"));
        }
    }
}
