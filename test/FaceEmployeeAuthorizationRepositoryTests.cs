/*
 * Tests the two authorization lookups: finding by a client and employee pair, and listing an
 * employee's clients once each, with rows of other clients and other employees mixed in.
 */
using Xunit;
using Zalvotia.Ics.Face.Authorizations;

namespace Zalvotia.Ics.Face.Tests;

public class FaceEmployeeAuthorizationRepositoryTests : IClassFixture<FaceFixture>
{
    private readonly IFaceEmployeeAuthorizationRepository _authorizations;

    public FaceEmployeeAuthorizationRepositoryTests(FaceFixture fixture)
    {
        _authorizations = fixture.Get<IFaceEmployeeAuthorizationRepository>();
    }

    [Fact]
    public async Task GetAsync_finds_the_authorization_of_a_client_and_an_employee()
    {
        var employeeId = Guid.NewGuid();
        var clientId = Guid.NewGuid();
        // This decoy row has the same employee on another client, so GetAsync has to match both
        // ids.
        await _authorizations.InsertAsync(new FaceEmployeeAuthorization { ClientId = Guid.NewGuid(), EmployeeId = employeeId });
        var authorization = await _authorizations.InsertAsync(new FaceEmployeeAuthorization { ClientId = clientId, EmployeeId = employeeId });

        Assert.Equal(authorization.Id, (await _authorizations.GetAsync(clientId, employeeId)).Id);
        // The right client with an unknown employee gives null.
        Assert.Null(await _authorizations.GetAsync(clientId, Guid.NewGuid()));
    }

    [Fact]
    public async Task GetClientIdListAsync_gives_each_client_of_the_employee_once()
    {
        var employeeId = Guid.NewGuid();
        var clientA = Guid.NewGuid();
        var clientB = Guid.NewGuid();
        // clientA is authorized twice, which checks that duplicates collapse to one entry.
        foreach (var clientId in new[] { clientA, clientA, clientB })
        {
            await _authorizations.InsertAsync(new FaceEmployeeAuthorization { ClientId = clientId, EmployeeId = employeeId });
        }
        // A row for another employee must not appear in the list.
        await _authorizations.InsertAsync(new FaceEmployeeAuthorization { ClientId = Guid.NewGuid(), EmployeeId = Guid.NewGuid() });

        // Both sides are sorted because the assertion fixes the content of the list, not its
        // order.
        Assert.Equal(new[] { clientA, clientB }.Order(), (await _authorizations.GetClientIdListAsync(employeeId)).Order());
        Assert.Empty(await _authorizations.GetClientIdListAsync(Guid.NewGuid()));
    }
}
