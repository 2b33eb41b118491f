/*
 * Starts the example module for each test class on its own SQLite file in the temp folder. The
 * file's connection string is passed in as the command-line entry ConnectionStrings:Face, and the
 * schema is created once the application is initialized. Dispose deletes the file's database and
 * stops the application.
 */
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Zalvotia.Ics.Face.EntityFrameworkCore;
using Zalvotia.Ics.Face.Example;

namespace Zalvotia.Ics.Face.Tests;

/// <summary>
/// The example's host on a fresh SQLite file for each test class.
/// </summary>
public class FaceFixture : IDisposable
{
    private readonly IAbpApplicationWithInternalServiceProvider _application;

    public FaceFixture()
    {
        ConnectionString = $"Data Source={Path.Combine(Path.GetTempPath(), $"face-{Guid.NewGuid()}.db")}";
        _application = AbpApplicationFactory.Create<FaceExampleModule>(options =>
        {
            options.Configuration.BasePath = AppContext.BaseDirectory;
            // This replaces the Face connection string from configuration; FaceModuleTests checks
            // that the context ends up on exactly this string.
            options.Configuration.CommandLineArgs = [$"--ConnectionStrings:Face={ConnectionString}"];
        });
        _application.Initialize();
        // Get resolves through the application's service provider, so this must follow Initialize.
        Get<FaceDbContext>().Database.EnsureCreated();
    }

    public string ConnectionString { get; }

    public T Get<T>()
    {
        // GetService gives null for an unregistered type, which lets tests assert that a service
        // is absent.
        return _application.ServiceProvider.GetService<T>();
    }

    public void Dispose()
    {
        // The database is deleted before the application is disposed, since the context comes from
        // its service provider.
        Get<FaceDbContext>().Database.EnsureDeleted();
        _application.Dispose();
    }
}
