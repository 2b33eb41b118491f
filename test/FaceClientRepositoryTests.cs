/*
 * Tests the device repository against the fixture's SQLite file. It covers number and alias
 * lookups that cross tenants, lookups that also match a type, and plain round-trips of aliases,
 * groups and settings. All tests in the class share one fixture, and so one database, so each test
 * uses its own device numbers.
 */
using Volo.Abp.MultiTenancy;
using Xunit;
using Zalvotia.Ics.Face.Clients;
using Zalvotia.Ics.Face.Enums;

namespace Zalvotia.Ics.Face.Tests;

public class FaceClientRepositoryTests : IClassFixture<FaceFixture>
{
    private readonly FaceFixture _fixture;
    private readonly IFaceClientRepository _clients;
    private readonly IFaceClientCopyRepository _copies;

    public FaceClientRepositoryTests(FaceFixture fixture)
    {
        _fixture = fixture;
        _clients = fixture.Get<IFaceClientRepository>();
        _copies = fixture.Get<IFaceClientCopyRepository>();
    }

    [Fact]
    public async Task GetAsync_finds_a_device_of_any_tenant_by_number_or_alias()
    {
        var tenantA = Guid.NewGuid();
        var currentTenant = _fixture.Get<ICurrentTenant>();
        FaceClient device;
        using (currentTenant.Change(tenantA))
        {
            device = await _clients.InsertAsync(new FaceClient { TenantId = tenantA, DeviceNo = "A-1" });
            // A-2 is a real device here, and it is also made an alias of A-1 below, to show which
            // match wins.
            await _clients.InsertAsync(new FaceClient { TenantId = tenantA, DeviceNo = "A-2" });
        }
        // FaceClientCopy is not IMultiTenant, so the current tenant plays no part in storing or
        // finding aliases.
        await _copies.InsertAsync(new FaceClientCopy { DeviceNo = "A-1-ALIAS", ToDeviceNo = "A-1" });
        await _copies.InsertAsync(new FaceClientCopy { DeviceNo = "A-2", ToDeviceNo = "A-1" });

        // This fresh tenant owns no rows, so any hit below must come from lookups that cross
        // tenants.
        using (currentTenant.Change(Guid.NewGuid()))
        {
            Assert.Equal(device.Id, (await _clients.GetAsync("A-1")).Id);
            Assert.Equal(device.Id, (await _clients.GetAsync("A-1-ALIAS")).Id);
            // A-2 is both a device number and an alias of A-1, and the device A-2 itself is
            // returned, so a direct number match takes precedence over the alias.
            Assert.Equal("A-2", (await _clients.GetAsync("A-2")).DeviceNo);
            // An unknown number gives null rather than an exception.
            Assert.Null(await _clients.GetAsync("UNKNOWN"));
            // The inherited GetListAsync still applies the tenant filter, so under this tenant it
            // sees none of tenant A's devices.
            Assert.Empty(await _clients.GetListAsync());
        }
    }

    [Fact]
    public async Task GetAsync_by_type_matches_the_type_of_the_device_or_of_the_alias()
    {
        // The enum declares no members, so the types are cast from plain numbers; with no tenant
        // set, the rows are stored with a null TenantId.
        var device = await _clients.InsertAsync(new FaceClient { DeviceNo = "B-1", ClientType = (FaceClientType)1 });
        await _copies.InsertAsync(new FaceClientCopy { DeviceNo = "B-1-ALIAS", ToDeviceNo = "B-1", ClientType = (FaceClientType)2 });

        // Trace: type 1 with B-1 matches the device's own type 1 and gives the device.
        Assert.Equal(device.Id, (await _clients.GetAsync((FaceClientType)1, "B-1")).Id);
        // Type 2 with B-1 fails even though an alias of B-1 has type 2, because an alias's type
        // counts only when the lookup uses the alias number.
        Assert.Null(await _clients.GetAsync((FaceClientType)2, "B-1"));
        Assert.Equal(device.Id, (await _clients.GetAsync((FaceClientType)2, "B-1-ALIAS")).Id);
        // Type 1 with the alias fails, since the alias's type is 2, even though the device it
        // points to has type 1.
        Assert.Null(await _clients.GetAsync((FaceClientType)1, "B-1-ALIAS"));
    }

    [Fact]
    public async Task Aliases_groups_and_settings_come_back_as_stored()
    {
        var copy = await _copies.InsertAsync(new FaceClientCopy { DeviceNo = "C-1", ToDeviceNo = "C-2" });
        var group = await _fixture.Get<IFaceClientGroupRepository>().InsertAsync(new FaceClientGroup());
        var setting = await _fixture.Get<IFaceAttendanceSettingRepository>().InsertAsync(new FaceAttendanceSetting());

        Assert.Contains((await _copies.WithDetailsAsync()).ToList(), x => x.Id == copy.Id && x.ToDeviceNo == "C-2");
        // Assert.Single holds because no other test in this class inserts groups or settings, and
        // each class gets a fresh database file.
        Assert.Equal(group.Id, Assert.Single(await _fixture.Get<IFaceClientGroupRepository>().GetListAsync()).Id);
        Assert.Equal(setting.Id, Assert.Single(await _fixture.Get<IFaceAttendanceSettingRepository>().GetListAsync()).Id);
    }
}
