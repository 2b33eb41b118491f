/*
 * Runs the Face module end to end on a freshly recreated database. Under one tenant it stores a
 * device, an alias for it, two authorizations of one employee on that device, and a cached
 * recognition record. It then switches to a second tenant that owns no rows and reads back the
 * device by number and by alias, and the cached record. Each step prints what it found.
 */
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.MultiTenancy;
using Zalvotia.Ics.Face.Authorizations;
using Zalvotia.Ics.Face.Clients;
using Zalvotia.Ics.Face.EntityFrameworkCore;
using Zalvotia.Ics.Face.Example;
using Zalvotia.Ics.Face.Records;

using var application = await AbpApplicationFactory.CreateAsync<FaceExampleModule>(options => options.Configuration.BasePath = AppContext.BaseDirectory);
await application.InitializeAsync();
var services = application.ServiceProvider;

var dbContext = services.GetRequiredService<FaceDbContext>();
// Dropping and recreating the schema makes every run start empty, so the lookups below see only
// this run's rows.
dbContext.Database.EnsureDeleted();
dbContext.Database.EnsureCreated();

var currentTenant = services.GetRequiredService<ICurrentTenant>();
var clients = services.GetRequiredService<IFaceClientRepository>();
var authorizations = services.GetRequiredService<IFaceEmployeeAuthorizationRepository>();
var records = services.GetRequiredService<IFaceRecordRepository>();
var tenantA = Guid.NewGuid();
var employeeId = Guid.NewGuid();

using (currentTenant.Change(tenantA))
{
    var device = await clients.InsertAsync(new FaceClient { TenantId = tenantA, DeviceNo = "D-001" });
    Console.WriteLine($"Stored device D-001 under tenant A: {device.Id}");
    await services.GetRequiredService<IFaceClientCopyRepository>().InsertAsync(new FaceClientCopy { DeviceNo = "D-001-ALIAS", ToDeviceNo = "D-001" });
    await authorizations.InsertAsync(new FaceEmployeeAuthorization { TenantId = tenantA, ClientId = device.Id, EmployeeId = employeeId, Name = "Entry" });
    await authorizations.InsertAsync(new FaceEmployeeAuthorization { TenantId = tenantA, ClientId = device.Id, EmployeeId = employeeId, Name = "Exit" });
    // Both authorizations name the same device, yet device.Id is printed once, since
    // GetClientIdListAsync gives each client once.
    Console.WriteLine($"Devices employee {employeeId} is authorized on: {string.Join(", ", await authorizations.GetClientIdListAsync(employeeId))}");
    await records.SetCacheAsync(new FaceRecord { Id = Guid.NewGuid(), TenantId = tenantA, DeviceNo = "D-001", EmployeeId = employeeId, RecordTime = DateTime.UtcNow });
}

using (currentTenant.Change(Guid.NewGuid()))
{
    // The second tenant owns no rows, yet the number and the alias both resolve to tenant A's
    // device, as the repository tests also assert.
    Console.WriteLine($"D-001 found from tenant B: {(await clients.GetAsync("D-001"))?.Id}");
    Console.WriteLine($"D-001-ALIAS found from tenant B: {(await clients.GetAsync("D-001-ALIAS"))?.Id}");
    var record = await records.GetCacheAsync("D-001");
    // The record is read with no null check, so this line relies on GetCacheAsync finding, from
    // tenant B, what SetCacheAsync stored under tenant A.
    Console.WriteLine($"Record of D-001 cached under tenant A, read from tenant B: employee {record.EmployeeId} at {record.RecordTime:O}");
}

await application.ShutdownAsync();
