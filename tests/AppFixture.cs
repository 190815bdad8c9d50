/*
 * Hosts the app through WebApplicationFactory against a PostgreSQL test database and replaces its
 * JS runtime with in-memory session storage. The database is dropped when the fixture is built, so
 * every run starts empty. SessionAsync opens a DI scope that plays one browser session and signs
 * it in through the app's authentication provider, which keeps the sign-in in that scope's
 * storage. Db gives a context outside any session, used to arrange or change rows behind an open
 * page. One instance is shared by every class in AppCollection, so rows one test writes remain for
 * the tests after it.
 */
using CreditLife.Data;
using CreditLife.Models.Auth;
using CreditLife.Services.Auth;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.JSInterop;

namespace CreditLife.Tests;

/// <summary>
/// Starts the app as Program wires it, on a fresh test database (migrated at start), with the
/// browser's session storage kept in memory.
/// </summary>
public sealed class AppFixture : WebApplicationFactory<Program>
{
    /// <summary>The database is creditlife_test unless CREDITLIFE_TEST_DB names another.</summary>
    public static readonly string ConnectionString =
        $"Host=127.0.0.1;Port=5432;Database={Environment.GetEnvironmentVariable("CREDITLIFE_TEST_DB") ?? "creditlife_test"};Username=creditlife;Password=creditlife";

    public AppFixture()
    {
        // Set before the first Npgsql connection in the process, so the drop below and the hosted
        // app use the same timestamp mapping.
        AppContext.SetSwitch("Npgsql.EnableLegacyTimestampBehavior", true);
        using var context = new AppDbContext(new DbContextOptionsBuilder<AppDbContext>().UseNpgsql(ConnectionString).Options);
        // Runs before Services is first read and the host starts, so the database is gone before
        // startup; an absent database is not an error here.
        context.Database.EnsureDeleted();
    }

    protected override void ConfigureWebHost(Microsoft.AspNetCore.Hosting.IWebHostBuilder builder)
    {
        // Overrides the app's own connection string, so every context Program registers points at
        // the test database.
        builder.UseSetting("ConnectionStrings:DefaultConnection", ConnectionString);
        // Scoped, so every scope from SessionAsync gets its own dictionary and one session never
        // sees another's sign-in.
        builder.ConfigureServices(services => services.Replace(ServiceDescriptor.Scoped<IJSRuntime, SessionStorageJSRuntime>()));
    }

    /// <summary>A scope standing for one browser session, optionally signed in as userId.</summary>
    public async Task<IServiceScope> SessionAsync(string? userId = null)
    {
        // The caller owns the returned scope and must dispose it, which ends the session.
        var scope = Services.CreateScope();
        if (userId != null)
        {
            // The sign-in runs inside this scope, so only services resolved from it see the user.
            await scope.ServiceProvider.GetRequiredService<CustomAuthenticationStateProvider>()
                .SignInAsync(new UserSession { UserId = userId, Username = userId });
        }
        return scope;
    }

    /// <summary>
    /// Each call builds a new context that belongs to no session; the caller disposes it.
    /// </summary>
    public AppDbContext Db() => Services.GetRequiredService<IDbContextFactory<AppDbContext>>().CreateDbContext();
}

/// <summary>The browser's sessionStorage, in memory, for ProtectedSessionStorage.</summary>
public sealed class SessionStorageJSRuntime : IJSRuntime
{
    private readonly Dictionary<string, string> _items = new();

    public ValueTask<TValue> InvokeAsync<TValue>(string identifier, object?[]? args) =>
        InvokeAsync<TValue>(identifier, CancellationToken.None, args);

    public ValueTask<TValue> InvokeAsync<TValue>(string identifier, CancellationToken cancellationToken, object?[]? args)
    {
        // All three supported calls pass the key first.
        var key = (string)args![0]!;
        object? result = null;
        switch (identifier)
        {
            // A missing key yields null, as the browser's getItem does.
            case "sessionStorage.getItem": result = _items.GetValueOrDefault(key); break;
            case "sessionStorage.setItem": _items[key] = (string)args[1]!; break;
            case "sessionStorage.removeItem": _items.Remove(key); break;
            default: throw new NotSupportedException(identifier);
        }
        // For setItem and removeItem the result stays null, so TValue must accept null.
        return ValueTask.FromResult((TValue)result!);
    }
}

/// <summary>
/// xUnit runs the classes of one collection one after another, never in parallel, so they can share
/// the database without racing.
/// </summary>
[CollectionDefinition(nameof(AppCollection))]
public class AppCollection : ICollectionFixture<AppFixture>;
