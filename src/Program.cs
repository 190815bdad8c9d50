/*
 * Configures and starts the web app: it sets the Npgsql timestamp switch, registers logging, a
 * database context factory, interactive server-side Razor components, the authentication state
 * provider and the app's services, then applies pending migrations before the request pipeline
 * runs.
 */
using CreditLife.Components;
using CreditLife.Data;
using CreditLife.Helpers;
using CreditLife.Models.Auth;
using CreditLife.Services.Auth;
using CreditLife.Services.Partner;
using CreditLife.Services.Setup.Application;
using CreditLife.Services.Setup.Product;
using CreditLife.Services.Shared;
using CreditLife.Services.Users;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.EntityFrameworkCore;
using Serilog;

// Every model writes DateTime.Now (Kind Local) into timestamp columns.
AppContext.SetSwitch("Npgsql.EnableLegacyTimestampBehavior", true);

var builder = WebApplication.CreateBuilder(args);
// Serves the framework's and the copied libraries' files from the build output in every environment.
builder.WebHost.UseStaticWebAssets();

builder.Host.UseSerilog((context, logger) => logger.ReadFrom.Configuration(context.Configuration));

builder.Services.AddDbContextFactory<AppDbContext>(options =>
    options.UseNpgsql(builder.Configuration.GetConnectionString("DefaultConnection")));

builder.Services.AddRazorComponents().AddInteractiveServerComponents();
builder.Services.AddAuthorizationCore();
builder.Services.AddScoped<CustomAuthenticationStateProvider>();
// Forwards the abstraction to the same scoped instance, so components reading
// AuthenticationStateProvider see the state the custom provider sets; a separate registration
// would create a second, unrelated instance.
builder.Services.AddScoped<AuthenticationStateProvider>(sp => sp.GetRequiredService<CustomAuthenticationStateProvider>());
builder.Services.Configure<LdapSettings>(builder.Configuration.GetSection("LdapSettings"));

// Each type gets one instance per scope, which in interactive server rendering lasts for a user's
// circuit.
foreach (var service in new[]
{
    typeof(AuthLoginServices), typeof(CurrentUserService), typeof(LdapAuthenticationService),
    typeof(PartnerServices), typeof(PartnerPersonServices), typeof(PartnerTaxServices), typeof(PartnerCompanyServices),
    typeof(PartnerCabangServices), typeof(PartnerAddressServices), typeof(PartnerContactServices),
    typeof(PartnerBankAccountServices), typeof(PartnerLicenseServices), typeof(PartnerConsentServices),
    typeof(MenuServices), typeof(MenuStateServices), typeof(RoleServices), typeof(RoleMenuServices),
    typeof(TypeOfCoverServices), typeof(CoverageServices), typeof(CoverageRiskServices), typeof(ProductServices),
    typeof(RateMasterServices), typeof(RateMatrixServices), typeof(ExcelExportServices),
    typeof(UserServices), typeof(UserRoleServices), typeof(PasswordConfigServices), typeof(UiHelperService),
})
{
    builder.Services.AddScoped(service);
}

var app = builder.Build();

// Applies migrations once at startup with a short-lived context; if a migration fails, the
// exception stops the app before it serves requests.
using (var context = app.Services.GetRequiredService<IDbContextFactory<AppDbContext>>().CreateDbContext())
{
    context.Database.Migrate();
}

app.UseSerilogRequestLogging();
// Addresses that no page serves render the app, whose router shows the not-found page.
app.UseStatusCodePagesWithReExecute("/creditlife/not-found", createScopeForStatusCodePages: true);
// Razor component endpoints check antiforgery tokens on form posts, which requires this middleware
// in the pipeline.
app.UseAntiforgery();
app.MapStaticAssets();
app.MapRazorComponents<App>().AddInteractiveServerRenderMode();

app.Run();

public partial class Program;
