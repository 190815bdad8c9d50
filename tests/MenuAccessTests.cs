using CreditLife.Models.Users;
using CreditLife.Services.Auth;
using CreditLife.Services.Setup.Application;
using Microsoft.Extensions.DependencyInjection;

namespace CreditLife.Tests;

[Collection(nameof(AppCollection))]
public class MenuAccessTests(AppFixture app)
{
    [Fact]
    public async Task SidebarTreeHoldsTheUsersRoleMenusNestedUnderTheirParents()
    {
        using var scope = await app.SessionAsync("ADMIN");

        var tree = await scope.ServiceProvider.GetRequiredService<MenuServices>().GetDynamicMenuTreeAsync();

        var dashboard = Assert.Single(tree, m => m.MenuCode == "DSH");
        Assert.Null(dashboard.ParentMenuId);
        Assert.Contains(dashboard.Children, c => c.MenuCode == "DSH_EXE" && c.MenuUrl == "creditlife/dashboard/executive");
        Assert.Contains(tree, m => m.MenuCode == "PTN");
        Assert.DoesNotContain(tree, m => m.ParentMenuId != null);
    }

    [Fact]
    public async Task UserWithoutRoleOrSessionSeesNoMenus()
    {
        using (var db = app.Db())
        {
            db.Users.Add(new UserModels { UserId = "NOROLE", EmployeeNo = "2", Username = "No Role", Email = "n@mail.example" });
            await db.SaveChangesAsync();
        }
        using var signedIn = await app.SessionAsync("NOROLE");
        using var visitor = await app.SessionAsync();

        Assert.Empty(await signedIn.ServiceProvider.GetRequiredService<MenuServices>().GetDynamicMenuTreeAsync());
        Assert.Empty(await visitor.ServiceProvider.GetRequiredService<MenuServices>().GetDynamicMenuTreeAsync());
    }

    [Fact]
    public async Task UrlAccessFollowsTheUsersRoleMenus()
    {
        using var admin = await app.SessionAsync("ADMIN");
        using var operations = await app.SessionAsync("DSNP001");

        Assert.True(await admin.ServiceProvider.GetRequiredService<CustomAuthenticationStateProvider>().HasAccessToUrlAsync("creditlife/partner/master"));
        Assert.False(await operations.ServiceProvider.GetRequiredService<CustomAuthenticationStateProvider>().HasAccessToUrlAsync("creditlife/partner/master"));
        Assert.True(await operations.ServiceProvider.GetRequiredService<CustomAuthenticationStateProvider>().HasAccessToUrlAsync("creditlife/dashboard/executive"));
    }
}
