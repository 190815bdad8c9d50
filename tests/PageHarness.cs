/*
 * Renders app pages in a bUnit context whose services come from a signed-in session scope.
 * Services the context lacks fall back to the session, while authentication and authorization are
 * copied in over bUnit's own. DialogJSRuntime answers every Swal.fire call as confirmed and
 * appends a line to Dialogs, which Bulk counts and reads. Open sets the address before rendering,
 * because pages and guards read it.
 */
using System.Text.Json;
using Bunit;
using CreditLife.Helpers;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.JSInterop;

namespace CreditLife.Tests;

/// <summary>
/// Renders a page with bUnit through the app's services of a signed-in session. Every SweetAlert
/// dialog is confirmed and recorded as "icon: title: text".
/// </summary>
public sealed class PageHarness : IDisposable
{
    public BunitContext Ctx { get; } = new();
    /// <summary>
    /// Appended in call order, so the last entry is the latest dialog.
    /// </summary>
    public List<string> Dialogs { get; } = new();

    public PageHarness(IServiceScope session)
    {
        // Services the context does not register come from the session scope, so the page's
        // services run under the signed-in user.
        Ctx.Services.AddFallbackServiceProvider(session.ServiceProvider);
        // bUnit's own placeholders stand in for these until the app's are given.
        foreach (var type in new[] { typeof(AuthenticationStateProvider), typeof(IAuthorizationService), typeof(IAuthorizationPolicyProvider) })
            Ctx.Services.AddSingleton(type, session.ServiceProvider.GetRequiredService(type));
        // Registered after bUnit's own JS runtime, so this one is resolved.
        Ctx.Services.AddSingleton<IJSRuntime>(new DialogJSRuntime(Dialogs));
        // Registered in the bUnit container so it gets the dialog runtime and not the session's
        // storage runtime.
        Ctx.Services.AddScoped<UiHelperService>();
    }

    /// <summary>Opens the page's address, then renders it.</summary>
    public IRenderedComponent<TPage> Open<TPage>(string address) where TPage : IComponent
    {
        Ctx.Services.GetRequiredService<NavigationManager>().NavigateTo(address);
        return Ctx.Render<TPage>();
    }

    /// <summary>
    /// Disposes only the bUnit context; the session scope stays with the caller.
    /// </summary>
    public void Dispose() => Ctx.Dispose();

    private sealed class DialogJSRuntime(List<string> dialogs) : IJSRuntime
    {
        /// <summary>
        /// Web defaults read camel-case names, such as icon and title.
        /// </summary>
        private static readonly JsonSerializerOptions Web = new(JsonSerializerDefaults.Web);

        public ValueTask<TValue> InvokeAsync<TValue>(string identifier, object?[]? args) =>
            InvokeAsync<TValue>(identifier, CancellationToken.None, args);

        public ValueTask<TValue> InvokeAsync<TValue>(string identifier, CancellationToken cancellationToken, object?[]? args)
        {
            // Any other JS call is ignored and returns the type's default.
            if (identifier != "Swal.fire") return ValueTask.FromResult(default(TValue)!);
            // Serialized to JSON so the options can be read by name whatever type the page passes.
            var options = JsonSerializer.SerializeToElement(args![0], Web);
            string Text(string name) => options.TryGetProperty(name, out var value) ? value.ToString() : "";
            // Text and html are joined, since a dialog usually sets only one of them.
            dialogs.Add($"{Text("icon")}: {Text("title")}: {Text("text")}{Text("html")}");
            // An interface result cannot be deserialized and returns default; any other type is
            // filled from isConfirmed true, so every dialog counts as confirmed.
            return ValueTask.FromResult(typeof(TValue).IsInterface ? default! : JsonSerializer.Deserialize<TValue>("""{"isConfirmed":true}""", Web)!);
        }
    }
}
