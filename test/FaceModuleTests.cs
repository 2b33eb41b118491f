/*
 * Checks the module's wiring and mapping: the connection string the context receives, the concrete
 * repository and context each interface resolves to, which entities get an entity cache, and the
 * table names and schema that ConfigureFace produces from the defaults or from the caller's
 * options.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Entities.Caching;
using Volo.Abp.Domain.Repositories;
using Xunit;
using Zalvotia.Ics.Face.Authorizations;
using Zalvotia.Ics.Face.Clients;
using Zalvotia.Ics.Face.EntityFrameworkCore;
using Zalvotia.Ics.Face.Records;

namespace Zalvotia.Ics.Face.Tests;

public class FaceModuleTests : IClassFixture<FaceFixture>
{
    private readonly FaceFixture _fixture;

    public FaceModuleTests(FaceFixture fixture)
    {
        _fixture = fixture;
    }

    [Fact]
    public void Start_registers_the_context_the_repositories_and_the_entity_caches()
    {
        // Matching the fixture's string shows that the command-line Face entry reached the
        // context.
        Assert.Equal(_fixture.ConnectionString, _fixture.Get<FaceDbContext>().Database.GetConnectionString());
        Assert.IsType<FaceDbContext>(_fixture.Get<IFaceDbContext>());
        Assert.IsType<FaceClientRepository>(_fixture.Get<IFaceClientRepository>());
        // Each custom repository also serves as the generic IRepository of its entity, so either
        // interface gives the same class.
        Assert.IsType<FaceClientRepository>(_fixture.Get<IRepository<FaceClient, Guid>>());
        Assert.IsType<FaceClientCopyRepository>(_fixture.Get<IFaceClientCopyRepository>());
        Assert.IsType<FaceClientCopyRepository>(_fixture.Get<IRepository<FaceClientCopy, Guid>>());
        Assert.IsType<FaceClientGroupRepository>(_fixture.Get<IFaceClientGroupRepository>());
        Assert.IsType<FaceClientGroupRepository>(_fixture.Get<IRepository<FaceClientGroup, Guid>>());
        Assert.IsType<FaceAttendanceSettingRepository>(_fixture.Get<IFaceAttendanceSettingRepository>());
        Assert.IsType<FaceAttendanceSettingRepository>(_fixture.Get<IRepository<FaceAttendanceSetting, Guid>>());
        Assert.IsType<FaceEmployeeAuthorizationRepository>(_fixture.Get<IFaceEmployeeAuthorizationRepository>());
        Assert.IsType<FaceEmployeeAuthorizationRepository>(_fixture.Get<IRepository<FaceEmployeeAuthorization, Guid>>());
        Assert.IsType<FaceRecordRepository>(_fixture.Get<IFaceRecordRepository>());
        Assert.IsType<FaceRecordRepository>(_fixture.Get<IRepository<FaceRecord, Guid>>());
        Assert.NotNull(_fixture.Get<IEntityCache<FaceClient, Guid>>());
        Assert.NotNull(_fixture.Get<IEntityCache<FaceClientGroup, Guid>>());
        // Through Get's GetService, null means that no entity cache is registered for attendance
        // settings, unlike devices and groups.
        Assert.Null(_fixture.Get<IEntityCache<FaceAttendanceSetting, Guid>>());
    }

    [Fact]
    public void ConfigureFace_maps_the_tables_with_the_prefix_or_the_callers_options()
    {
        var model = _fixture.Get<FaceDbContext>().Model;
        // Each name is the default prefix Ics followed by the entity's set name, for example Ics
        // plus FaceRecords.
        Assert.Equal(
            ["IcsFaceClients", "IcsFaceEmployeeAuthorizations", "IcsFaceRecords", "IcsFaceClientGroups", "IcsFaceClientCopies", "IcsFaceAttendanceSettings"],
            new[] { typeof(FaceClient), typeof(FaceEmployeeAuthorization), typeof(FaceRecord), typeof(FaceClientGroup), typeof(FaceClientCopy), typeof(FaceAttendanceSetting) }
                .Select(x => model.FindEntityType(x).GetTableName()));

        // A bare ModelBuilder with no context shows that ConfigureFace works on its own, and the
        // caller's options replace both the prefix and the schema.
        var builder = new ModelBuilder();
        builder.ConfigureFace(options =>
        {
            options.TablePrefix = "Hr";
            options.Schema = "face";
        });
        var record = builder.Model.FindEntityType(typeof(FaceRecord));
        Assert.Equal("HrFaceRecords", record.GetTableName());
        Assert.Equal("face", record.GetSchema());

        // ConfigureFace can be called without options, and a null builder raises
        // ArgumentNullException.
        Assert.Throws<ArgumentNullException>(() => ((ModelBuilder)null).ConfigureFace());
    }
}
