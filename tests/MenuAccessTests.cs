/*
 * Checks that menus and page access follow the roles of the signed-in user. MenuServices builds
 * the sidebar tree for the session user, CustomAuthenticationStateProvider decides whether an
 * address may be opened, and AuthGuard shows the denied message or the page. Every check reads the
 * user from the scope given by SessionAsync, so an unsigned scope acts as a visitor. The tests
 * rely on menus and users already in the shared database, such as DSH and the DSNP001 user.
 */
using Bunit;
using CreditLife.Components.Auth;
using CreditLife.Models.Setup.Application;
using CreditLife.Models.Users;
using CreditLife.Services.Auth;
using CreditLife.Services.Setup.Application;
using CreditLife.Services.Users;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.Extensions.DependencyInjection;

namespace CreditLife.Tests;

[Collection(nameof(AppCollection))]
public class MenuAccessTests(AppFixture app)
{
    [Fact]
    public async Task SidebarTreeHoldsTheUsersRoleMenusNestedUnderTheirParents()
    {
        using var scope = await app.SessionAsync("ADMIN");

        // Resolved in the ADMIN scope, so the tree holds ADMIN's role menus.
        var tree = await scope.ServiceProvider.GetRequiredService<MenuServices>().GetDynamicMenuTreeAsync();

        // The dashboard is a root entry of the tree.
        var dashboard = Assert.Single(tree, m => m.MenuCode == "DSH");
        Assert.Null(dashboard.ParentMenuId);
        // Children hang under their parent, and their stored addresses have no leading slash.
        Assert.Contains(dashboard.Children, c => c.MenuCode == "DSH_EXE" && c.MenuUrl == "creditlife/dashboard/executive");
        Assert.Contains(tree, m => m.MenuCode == "PTN");
        // Every top-level entry is a root; child menus appear only inside Children.
        Assert.DoesNotContain(tree, m => m.ParentMenuId != null);
    }

    [Fact]
    public async Task UserWithoutRoleOrSessionSeesNoMenus()
    {
        using (var db = app.Db())
        {
            // Inserted directly, so NOROLE has no role at all.
            db.Users.Add(new UserModels { UserId = "NOROLE", EmployeeNo = "2", Username = "No Role", Email = "n@mail.example" });
            await db.SaveChangesAsync();
        }
        using var signedIn = await app.SessionAsync("NOROLE");
        // No user id, so this scope stays signed out.
        using var visitor = await app.SessionAsync();

        // A signed-in user without roles gets an empty tree, the same as a visitor.
        Assert.Empty(await signedIn.ServiceProvider.GetRequiredService<MenuServices>().GetDynamicMenuTreeAsync());
        Assert.Empty(await visitor.ServiceProvider.GetRequiredService<MenuServices>().GetDynamicMenuTreeAsync());
    }

    [Fact]
    public async Task UserWithTwoRolesGetsEachMenuOnce()
    {
        using (var scope = await app.SessionAsync("ADMIN"))
        {
            Assert.True((await scope.ServiceProvider.GetRequiredService<UserServices>()
                .CreateUserAsync(new UserModels { UserId = "TWOROLES", EmployeeNo = "4", Username = "Two Roles", Email = "t@mail.example" })).Success);
            // Both roles are expected to grant the dashboard menus, which are checked for
            // duplicates below.
            Assert.True((await scope.ServiceProvider.GetRequiredService<UserRoleServices>()
                .SaveUserRolesAsync("TWOROLES", [new UserRoleModels { RoleId = 2 }, new UserRoleModels { RoleId = 3 }])).Success);
        }
        using var session = await app.SessionAsync("TWOROLES");

        var tree = await session.ServiceProvider.GetRequiredService<MenuServices>().GetDynamicMenuTreeAsync();

        // Flattens the tree recursively, each parent before its children, so duplicates at any
        // depth get counted.
        IEnumerable<MenuModels> All(IEnumerable<MenuModels> menus) => menus.SelectMany(m => All(m.Children).Prepend(m));
        var codes = All(tree).Select(m => m.MenuCode).ToList();
        Assert.Single(codes, "DSH");
        Assert.Single(codes, "DSH_EXE");
        // No menu code appears twice anywhere in the tree.
        Assert.Equal(codes.Distinct().Count(), codes.Count);
    }

    [Fact]
    public async Task UrlAccessFollowsTheUsersRoleMenus()
    {
        using var admin = await app.SessionAsync("ADMIN");
        // DSNP001 is expected in the database with a role that grants the executive dashboard but
        // not Master Partner.
        using var operations = await app.SessionAsync("DSNP001");

        // Addresses here have no leading slash, the form the menus store.
        Assert.True(await admin.ServiceProvider.GetRequiredService<CustomAuthenticationStateProvider>().HasAccessToUrlAsync("creditlife/partner/master"));
        Assert.False(await operations.ServiceProvider.GetRequiredService<CustomAuthenticationStateProvider>().HasAccessToUrlAsync("creditlife/partner/master"));
        Assert.True(await operations.ServiceProvider.GetRequiredService<CustomAuthenticationStateProvider>().HasAccessToUrlAsync("creditlife/dashboard/executive"));
        // A detail page below a granted menu opens; a part of a granted address, or none, does not.
        Assert.True(await admin.ServiceProvider.GetRequiredService<CustomAuthenticationStateProvider>().HasAccessToUrlAsync("creditlife/partner/master/ptn_x"));
        // A leading part of a granted address grants nothing by itself.
        Assert.False(await operations.ServiceProvider.GetRequiredService<CustomAuthenticationStateProvider>().HasAccessToUrlAsync("creditlife/dashboard"));
        // An empty address is always refused.
        Assert.False(await operations.ServiceProvider.GetRequiredService<CustomAuthenticationStateProvider>().HasAccessToUrlAsync(""));
    }

    [Fact]
    public async Task GuardShowsAccessDeniedForAPageOutsideTheRoleMenusAndThePageInside()
    {
        using var session = await app.SessionAsync("DSNP001");
        using var page = new PageHarness(session);
        // The same bUnit context is reused, so both renders share its services and session.
        var ctx = page.Ctx;

        string Open(string address, string expected)
        {
            // Navigates before rendering, because AuthGuard checks the current address.
            ctx.Services.GetRequiredService<NavigationManager>().NavigateTo(address);
            // AuthGuard needs the cascading authentication state, and its child stands for the
            // guarded page.
            var cut = ctx.Render<CascadingAuthenticationState>(ps => ps.AddChildContent<AuthGuard>(g => g.AddChildContent("<p>the page</p>")));
            // Waits because the guard decides asynchronously and renders again.
            cut.WaitForAssertion(() => Assert.Contains(expected, cut.Markup));
            return cut.Markup;
        }

        // The role setup page is outside DSNP001's menus, so the guard shows the denied message
        // and never renders the child.
        Assert.DoesNotContain("the page", Open("/creditlife/setup/app/role?tab=1", "Akses Ditolak"));
        // A granted address shows the child and no denied message.
        Assert.DoesNotContain("Akses Ditolak", Open("/creditlife/dashboard/executive", "the page"));
    }
}
