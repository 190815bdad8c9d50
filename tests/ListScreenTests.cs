/*
 * Drives each setup and security list through its services in an ADMIN session and checks create,
 * duplicate rejection, toggling and reading back. Bulk and PageHarness render the real pages for
 * the bulk actions, confirming every dialog and returning the last one. Because the database is
 * shared and never reset between tests, each test uses its own codes (LS_, BD_, ED, BULK) and
 * finds its rows by code instead of by count. Some tests change rows through app.Db() while a page
 * is already open, so the page acts on rows that are no longer there.
 */
using System.ComponentModel.DataAnnotations;
using Bunit;
using CreditLife.Components.Pages.Setup.Product;
using CreditLife.Models.Partner;
using CreditLife.Models.Setup.Application;
using CreditLife.Models.Setup.Product;
using CreditLife.Components.Pages.SecurityControl;
using CreditLife.Models.Users;
using CreditLife.Services.Partner;
using CreditLife.Services.Setup.Application;
using CreditLife.Services.Setup.Product;
using CreditLife.Services.Users;
using Microsoft.Extensions.DependencyInjection;

namespace CreditLife.Tests;

/// <summary>Each list screen's job through the services it uses, signed in as ADMIN.</summary>
[Collection(nameof(AppCollection))]
public class ListScreenTests(AppFixture app)
{
    /// <summary>The form's DataAnnotationsValidator check, as the page's EditForm runs it.</summary>
    private static List<string?> Errors(object model)
    {
        var results = new List<ValidationResult>();
        // Passing true checks every validation attribute, not only Required, so range and length
        // messages show up as well.
        Validator.TryValidateObject(model, new ValidationContext(model), results, true);
        return results.Select(r => r.ErrorMessage).ToList();
    }

    /// <summary>
    /// Resolves from the given scope, so the service works under that scope's signed-in user.
    /// </summary>
    private static T Get<T>(IServiceScope scope) where T : notnull => scope.ServiceProvider.GetRequiredService<T>();

    /// <summary>Ticks the rows showing the given codes, confirms the page's bulk button and returns its last dialog.</summary>
    internal static string Bulk<TPage>(PageHarness page, IRenderedComponent<TPage> cut, params string[] codes) where TPage : Microsoft.AspNetCore.Components.IComponent
    {
        // Ticking is retried while the page is still rendering its rows; ticking twice keeps a row ticked.
        foreach (var code in codes)
            cut.WaitForAssertion(() => cut.FindAll("tbody tr").First(r => r.TextContent.Contains(code)).QuerySelector("input[type=checkbox]")!.Change(true));
        // Counted before the click so the wait below looks only at dialogs this action raises.
        var shown = page.Dialogs.Count;
        // The danger-styled button is the page's bulk delete button; WaitForElement retries until
        // the page has rendered it.
        cut.WaitForElement("button.btn-danger").Click();
        // Two new dialogs are expected: the confirmation, which DialogJSRuntime always accepts,
        // and the result message.
        cut.WaitForAssertion(() => Assert.Equal(shown + 2, page.Dialogs.Count));
        // The result reads "icon: title: text", so a test can match the whole message.
        return page.Dialogs[^1];
    }

    [Fact]
    public async Task TypeOfCoverIsCreatedListedAndToggledAndItsCodeIsUniqueInAnyCase()
    {
        using var scope = await app.SessionAsync("ADMIN");
        var tocs = Get<TypeOfCoverServices>(scope);

        // The service takes the acting user as an argument.
        Assert.True((await tocs.CreateTOCAsync(new TypeOfCoverModels { toc_code = "LS_TOC", toc_name = "List cover" }, "ADMIN")).Success);
        // Same code in lower case, so the duplicate check must ignore case.
        var duplicate = await tocs.CreateTOCAsync(new TypeOfCoverModels { toc_code = "ls_toc", toc_name = "Again" }, "ADMIN");
        // Single also proves the lower-case duplicate did not add a second row.
        var toc = Assert.Single(await tocs.GetAllTOCAsync(false), t => t.toc_code == "LS_TOC");
        // A new cover starts active, so one toggle makes it inactive.
        Assert.True((await tocs.ToggleStatusAsync(toc.toc_id, "ADMIN")).Success);

        Assert.False(duplicate.Success);
        Assert.Contains("sudah terdaftar", duplicate.Message);
        // The list called with true leaves out the toggled cover.
        Assert.DoesNotContain(await tocs.GetAllTOCAsync(true), t => t.toc_id == toc.toc_id);
    }

    [Fact]
    public async Task CoverageIsCreatedAndEditedWithItsCalculationTypeAndItsCodeIsUnique()
    {
        using var scope = await app.SessionAsync("ADMIN");
        var coverages = Get<CoverageServices>(scope);

        // Relies on a type of cover with id 1 already in the database; other tests here use it
        // too.
        Assert.True((await coverages.CreateCoverageAsync(new CoverageModels { coverage_code = "LS_COV", coverage_name = "List coverage", toc_id = 1, calculation_type = "Leveling" }, "ADMIN")).Success);
        var coverage = Assert.Single(await coverages.GetAllCoverageAsync(), c => c.coverage_code == "LS_COV");
        // The listed entity is changed in place and sent back as the update.
        coverage.calculation_type = "Reducing";
        coverage.coverage_name = "Edited";
        Assert.True((await coverages.UpdateCoverageAsync(coverage, "ADMIN")).Success);
        // Same code with a different name must still be refused.
        var duplicate = await coverages.CreateCoverageAsync(new CoverageModels { coverage_code = "LS_COV", coverage_name = "Again", toc_id = 1 }, "ADMIN");

        var stored = await coverages.GetCoverageByIdAsync(coverage.coverage_id);
        // Read back by id so both edited fields come from the store, not from the object edited
        // above.
        Assert.Equal(("Edited", "Reducing"), (stored.coverage_name, stored.calculation_type));
        Assert.False(duplicate.Success);
        // A model that never sets toc_id fails validation with the page's TOC message.
        Assert.Contains("Tipe of Cover (TOC) wajib dipilih.", Errors(new CoverageModels { coverage_code = "NO_TOC", coverage_name = "No cover" }));
    }

    [Fact]
    public async Task ProductIsCreatedForAPartnerAndCoverageAndListedWithItsCoverage()
    {
        using var scope = await app.SessionAsync("ADMIN");
        // The partner and coverage exist first because the product refers to both by id.
        Assert.True((await Get<PartnerServices>(scope).CreatePartnerAsync(new PartnerModels { partner_code = "LS_PRD_P", partner_name = "Product partner" })).IsSuccess);
        Assert.True((await Get<CoverageServices>(scope).CreateCoverageAsync(new CoverageModels { coverage_code = "LS_PRD_C", coverage_name = "Product coverage", toc_id = 1 }, "ADMIN")).Success);
        var partner = Assert.Single(await Get<PartnerServices>(scope).GetAllPartnersAsync(), p => p.partner_code == "LS_PRD_P");
        var coverage = await Get<CoverageServices>(scope).GetCoverageByCode("LS_PRD_C");
        var products = Get<ProductServices>(scope);
        // Builds the same product each time, so the second create is an exact duplicate.
        ProductModels New() => new() { product_code = "LS_PRD", product_name = "List product", partner_id = partner.partner_id, coverage_id = coverage.coverage_id };

        Assert.True((await products.CreateProductAsync(New())).IsSuccess);
        var duplicate = await products.CreateProductAsync(New());

        // The listed product carries its Coverage navigation, which the assertion below reads.
        var listed = Assert.Single((await products.GetAllProductsAsync()).Data!, p => p.product_code == "LS_PRD");
        Assert.Equal("Product coverage", listed.Coverage!.coverage_name);
        // CreateProductAsync gets no user argument, so created_by must come from the signed-in
        // session.
        Assert.Equal("ADMIN", listed.created_by);
        // Duplicates come back as a result whose Code is "409", not as an exception.
        Assert.Equal("409", duplicate.Code);
    }

    [Fact]
    public async Task RateIsCreatedInUpperCaseAndLeavesTheActiveListWhenToggled()
    {
        using var scope = await app.SessionAsync("ADMIN");
        var rates = Get<RateMasterServices>(scope);

        // Entered in lower case; the lookup two lines below finds it by its upper-case code.
        Assert.True((await rates.CreateRateAsync(new RateMasterModels { rate_code = "ls_rate", rate_name = "List rate", effective_date = DateTime.Today })).Success);
        // The upper-case form of the same code counts as a duplicate.
        var duplicate = await rates.CreateRateAsync(new RateMasterModels { rate_code = "LS_RATE", rate_name = "Again", effective_date = DateTime.Today });
        // onlyActive: true lists it, so a new rate starts active.
        var rate = Assert.Single(await rates.GetAllRatesAsync(onlyActive: true), r => r.rate_code == "LS_RATE");
        Assert.True((await rates.ToggleStatusAsync(rate.rate_id)).Success);

        Assert.False(duplicate.Success);
        Assert.DoesNotContain(await rates.GetAllRatesAsync(onlyActive: true), r => r.rate_id == rate.rate_id);
    }

    [Fact]
    public async Task BulkDeleteOnTheTocCoverageAndProductPagesLeavesASelectedInactiveRowInactive()
    {
        using var scope = await app.SessionAsync("ADMIN");
        using var page = new PageHarness(scope);
        var tocs = Get<TypeOfCoverServices>(scope);
        var coverages = Get<CoverageServices>(scope);
        var products = Get<ProductServices>(scope);
        // Each entity gets an _ON and an _OFF row; the _OFF rows are made inactive before the
        // pages open.
        foreach (var code in new[] { "BD_TOC_ON", "BD_TOC_OFF" })
            Assert.True((await tocs.CreateTOCAsync(new TypeOfCoverModels { toc_code = code, toc_name = code }, "ADMIN")).Success);
        foreach (var code in new[] { "BD_COV_ON", "BD_COV_OFF" })
            Assert.True((await coverages.CreateCoverageAsync(new CoverageModels { coverage_code = code, coverage_name = code, toc_id = 1 }, "ADMIN")).Success);
        Assert.True((await Get<PartnerServices>(scope).CreatePartnerAsync(new PartnerModels { partner_code = "BD_PTN", partner_name = "Bulk partner" })).IsSuccess);
        var partner = Assert.Single(await Get<PartnerServices>(scope).GetAllPartnersAsync(), p => p.partner_code == "BD_PTN");
        var coverage = await coverages.GetCoverageByCode("BD_COV_ON");
        Assert.True((await products.CreateProductAsync(new ProductModels { product_code = "BD_PRD_ON", product_name = "On", partner_id = partner.partner_id, coverage_id = coverage.coverage_id })).IsSuccess);
        // This product is created inactive directly, while the _OFF cover and coverage are toggled
        // off below.
        Assert.True((await products.CreateProductAsync(new ProductModels { product_code = "BD_PRD_OFF", product_name = "Off", partner_id = partner.partner_id, coverage_id = coverage.coverage_id, is_active = false })).IsSuccess);
        Assert.True((await tocs.ToggleStatusAsync((await tocs.GetAllTOCAsync()).Single(t => t.toc_code == "BD_TOC_OFF").toc_id, "ADMIN")).Success);
        Assert.True((await coverages.ToggleStatusAsync((await coverages.GetCoverageByCode("BD_COV_OFF")).coverage_id, "ADMIN")).Success);

        // Each page gets a selection that mixes an active and an inactive row.
        Bulk(page, page.Open<TypeOfCover>("/creditlife/setup/product/toc"), "BD_TOC_ON", "BD_TOC_OFF");
        Bulk(page, page.Open<Coverage>("/creditlife/setup/product/coverage"), "BD_COV_ON", "BD_COV_OFF");
        Bulk(page, page.Open<Product>("/creditlife/setup/product/engine"), "BD_PRD_ON", "BD_PRD_OFF");

        // The rows are still listed after the bulk action but all inactive, so the action
        // deactivates rather than deletes and never switches a selected inactive row back on.
        Assert.All((await tocs.GetAllTOCAsync()).Where(t => t.toc_code.StartsWith("BD_")), t => Assert.False(t.is_active));
        Assert.All((await coverages.GetAllCoverageAsync()).Where(c => c.coverage_code.StartsWith("BD_")), c => Assert.False(c.is_active));
        Assert.All((await products.GetAllProductsAsync()).Data!.Where(p => p.product_code.StartsWith("BD_")), p => Assert.False(p.is_active));
    }

    [Fact]
    public async Task RatePageListsInactiveRatesAndReportsARateRemovedMeanwhileInTheBulkAction()
    {
        using var scope = await app.SessionAsync("ADMIN");
        using var page = new PageHarness(scope);
        var rates = Get<RateMasterServices>(scope);
        foreach (var code in new[] { "BD_RATE_OFF", "BD_RATE_ON", "BD_RATE_GONE" })
            Assert.True((await rates.CreateRateAsync(new RateMasterModels { rate_code = code, rate_name = code, effective_date = DateTime.Today })).Success);
        // BD_RATE_OFF is switched off before the page opens, so the page must show inactive rates
        // too.
        Assert.True((await rates.ToggleStatusAsync((await rates.GetRateByCodeAsync("BD_RATE_OFF")).Data!.rate_id)).Success);
        var cut = page.Open<RateMaster>("/creditlife/setup/product/rate");
        // Waits until the rows are rendered before the database changes under the page.
        cut.WaitForAssertion(() => Assert.Contains("BD_RATE_GONE", cut.Markup));
        using (var db = app.Db())
        {
            // Deleted through a separate context, so the open page still shows BD_RATE_GONE and
            // can still select it.
            db.Remove(db.Set<RateMasterModels>().Single(r => r.rate_code == "BD_RATE_GONE"));
            db.SaveChanges();
        }

        // The page labels the inactive rate INACTIVE instead of hiding it.
        Assert.Contains("INACTIVE", cut.FindAll("tbody tr").Single(r => r.TextContent.Contains("BD_RATE_OFF")).TextContent);
        // The row deleted behind the page makes the bulk action end with the not-found error
        // dialog.
        Assert.Equal("error: Gagal: Data tidak ditemukan.", Bulk(page, cut, "BD_RATE_ON", "BD_RATE_GONE"));
    }

    [Fact]
    public async Task RoleIsCreatedAndItsMenuPermissionMatrixIsSavedAndReadBack()
    {
        using var scope = await app.SessionAsync("ADMIN");
        var roles = Get<RoleServices>(scope);
        var matrix = Get<RoleMenuServices>(scope);

        Assert.True((await roles.CreateRoleAsync(new RoleModels { RoleCode = "LS_ROLE", RoleName = "List role" })).Success);
        // A lower-case role code must clash with LS_ROLE.
        var duplicate = await roles.CreateRoleAsync(new RoleModels { RoleCode = "ls_role", RoleName = "Again" });
        var role = Assert.Single(await roles.GetAllRolesAsync(), r => r.RoleCode == "LS_ROLE");
        // The second row grants no right at all.
        Assert.True((await matrix.SaveRoleMenuMatrixAsync(role.RoleId, [
            new RoleMenuModels { MenuId = 1313, View = true, Update = true },
            new RoleMenuModels { MenuId = 1314 },
        ])).IsSuccess);

        // Only the row with a right is read back; a row with every flag false leaves nothing
        // stored.
        var saved = Assert.Single(await matrix.GetRoleMenusByRoleIdAsync(role.RoleId));
        // Flags not set in the saved row read back as false.
        Assert.Equal((1313, true, true, false), (saved.MenuId, saved.View, saved.Update, saved.Delete));
        Assert.False(duplicate.Success);
    }

    [Fact]
    public async Task MenuIsCreatedUnderAParentAndDeletingTheParentLiftsItToTheRoot()
    {
        using var scope = await app.SessionAsync("ADMIN");
        var menus = Get<MenuServices>(scope);

        var root = new MenuModels { MenuCode = "LS_ROOT", MenuName = "List root", MenuIcon = "fas fa-list" };
        // Returns only a success flag; the new id is written into root and used for the child on
        // the next line.
        Assert.True(await menus.CreateMenuAsync(root));
        Assert.True(await menus.CreateMenuAsync(new MenuModels { MenuCode = "LS_CHILD", MenuName = "List child", MenuIcon = "fas fa-list", ParentMenuId = root.MenuId, MenuUrl = "creditlife/list/child" }));
        Assert.Contains(await menus.GetAllMenusAsync(), m => m.MenuCode == "LS_CHILD" && m.ParentMenuId == root.MenuId);
        // Deleting the parent does not delete its child.
        Assert.True(await menus.DeleteMenuAsync(root.MenuId));

        // The child survives with no parent, so it now sits at the root.
        Assert.Null(Assert.Single(await menus.GetAllMenusAsync(), m => m.MenuCode == "LS_CHILD").ParentMenuId);
        // A menu without a code fails validation with the page's message.
        Assert.Contains("Kode menu wajib diisi, tidak boleh kosong.", Errors(new MenuModels { MenuName = "No code", MenuIcon = "fas fa-list" }));
    }

    [Fact]
    public async Task UserIsCreatedAndTheAssignedRoleGivesThePagePermissionByItsAddress()
    {
        using (var scope = await app.SessionAsync("ADMIN"))
        {
            var users = Get<UserServices>(scope);
            // No password is given, so the service sets a default one.
            Assert.True((await users.CreateUserAsync(new UserModels { UserId = "LSUSER", EmployeeNo = "7", Username = "List user", Email = "ls@mail.example" })).Success);
            // A lower-case user id clashes with LSUSER.
            Assert.False((await users.CreateUserAsync(new UserModels { UserId = "lsuser", EmployeeNo = "8", Username = "Again", Email = "ls2@mail.example" })).Success);
            // The stored password is a BCrypt hash of the expected default, not the plain text.
            Assert.Contains(await users.GetAllUsersAsync(), u => u.UserId == "LSUSER" && BCrypt.Net.BCrypt.Verify("lsuser@Quatedor!", u.Password));
            // Role 2 (Claim Insurance) may view and create on Master Partner.
            Assert.True((await Get<UserRoleServices>(scope).SaveUserRolesAsync("LSUSER", [new UserRoleModels { RoleId = 2 }])).Success);
        }

        // A new session signs in as LSUSER after the admin scope has been disposed.
        using var session = await app.SessionAsync("LSUSER");
        // Exactly the one saved role is read back.
        Assert.Equal([2], (await Get<UserRoleServices>(session).GetRolesByUserIdAsync("LSUSER")).Select(r => r.RoleId));
        // Pages pass "/" + their path; menus store it without the slash.
        var permission = await Get<RoleMenuServices>(session).GetMenuPermissionsByUrlAsync("/creditlife/partner/master");
        // The permission comes from the menu row whose stored address matches the page address
        // without its leading slash.
        Assert.True(permission is { View: true, Create: true });
    }

    [Fact]
    public async Task UserWithTwoRolesGetsThePageRightsOfBothAndTheGrantsRecordWhoSavedThem()
    {
        // Declared outside the admin scope so the role ids are still available in the LSTWO
        // session.
        int viewRole, updateRole;
        using (var scope = await app.SessionAsync("ADMIN"))
        {
            var roles = Get<RoleServices>(scope);
            Assert.True((await roles.CreateRoleAsync(new RoleModels { RoleCode = "LS_VIEW", RoleName = "Views" })).Success);
            Assert.True((await roles.CreateRoleAsync(new RoleModels { RoleCode = "LS_UPDATE", RoleName = "Updates" })).Success);
            var all = await roles.GetAllRolesAsync();
            (viewRole, updateRole) = (all.Single(r => r.RoleCode == "LS_VIEW").RoleId, all.Single(r => r.RoleCode == "LS_UPDATE").RoleId);
            // Menu 301 is Master Partner.
            Assert.True((await Get<RoleMenuServices>(scope).SaveRoleMenuMatrixAsync(viewRole, [new RoleMenuModels { MenuId = 301, View = true }])).IsSuccess);
            // The second role grants only Update on the same menu.
            Assert.True((await Get<RoleMenuServices>(scope).SaveRoleMenuMatrixAsync(updateRole, [new RoleMenuModels { MenuId = 301, Update = true }])).IsSuccess);
            Assert.True((await Get<UserServices>(scope).CreateUserAsync(new UserModels { UserId = "LSTWO", EmployeeNo = "13", Username = "Two rights", Email = "two@mail.example" })).Success);
            // Both roles go to the one user in a single save.
            Assert.True((await Get<UserRoleServices>(scope).SaveUserRolesAsync("LSTWO", [new UserRoleModels { RoleId = viewRole }, new UserRoleModels { RoleId = updateRole }])).Success);
        }

        using var session = await app.SessionAsync("LSTWO");
        var permission = await Get<RoleMenuServices>(session).GetMenuPermissionsByUrlAsync("/creditlife/partner/master");

        // The merged permission holds View from one role and Update from the other; Delete stays
        // false because neither role grants it.
        Assert.Equal((true, true, false), (permission!.View, permission.Update, permission.Delete));
        // The grants are read in the LSTWO session but were saved in the ADMIN session, so
        // CreatedBy records the saving user, not the reader.
        Assert.Equal("ADMIN", Assert.Single(await Get<RoleMenuServices>(session).GetRoleMenusByRoleIdAsync(viewRole)).CreatedBy);
        // Every role assignment also records ADMIN as its creator.
        Assert.All(await Get<UserRoleServices>(session).GetRolesByUserIdAsync("LSTWO"), r => Assert.Equal("ADMIN", r.CreatedBy));
    }

    [Fact]
    public async Task UserEditKeepsEmployeeNoAndDepartment()
    {
        using var scope = await app.SessionAsync("ADMIN");
        var users = Get<UserServices>(scope);
        Assert.True((await users.CreateUserAsync(new UserModels { UserId = "EDUSER", EmployeeNo = "9", Username = "Edit user", Email = "ed@mail.example" })).Success);

        var user = Assert.Single(await users.GetAllUsersAsync(), u => u.UserId == "EDUSER");
        // Both fields are changed on the listed object before the update.
        user.EmployeeNo = "90";
        user.Department = "Claims";
        Assert.True((await users.UpdateUserAsync(user)).Success);

        var stored = Assert.Single(await users.GetAllUsersAsync(), u => u.UserId == "EDUSER");
        // A fresh read confirms the update wrote both fields instead of keeping the old ones.
        Assert.Equal(("90", "Claims"), (stored.EmployeeNo, stored.Department));
    }

    [Fact]
    public async Task UserBulkDeleteRemovesTheSelectionAndReportsAUserAlreadyRemoved()
    {
        // Users are inserted straight into the database, since no session is needed to arrange
        // them.
        using (var db = app.Db())
        {
            db.Users.AddRange(new UserModels { UserId = "BULK1", EmployeeNo = "11", Username = "Bulk one", Email = "b1@mail.example" },
                new UserModels { UserId = "BULK2", EmployeeNo = "12", Username = "Bulk two", Email = "b2@mail.example" });
            await db.SaveChangesAsync();
        }
        using var session = await app.SessionAsync("ADMIN");
        using var page = new PageHarness(session);
        var cut = page.Open<UserManagement>("/creditlife/security/user-management");
        // Waits until the table shows BULK2, so the page has loaded both users.
        cut.WaitForAssertion(() => Assert.Contains("BULK2", cut.Find("tbody").TextContent));
        using (var db = app.Db())
        {
            // BULK2 is removed behind the open page, which still lists and selects it.
            db.Users.Remove(db.Users.Single(u => u.UserId == "BULK2"));
            await db.SaveChangesAsync();
        }

        // The missing user turns the bulk result into the not-found error dialog.
        Assert.Equal("error: Gagal: Data user tidak ditemukan.", Bulk(page, cut, "BULK1", "BULK2"));
        // Unlike the setup lists, user bulk delete removes the row; BULK1 goes although BULK2
        // failed.
        Assert.DoesNotContain(await Get<UserServices>(session).GetAllUsersAsync(), u => u.UserId == "BULK1");
    }

    [Fact]
    public async Task PartnerIsCreatedListedAndWhenInactiveLeavesTheDropdownList()
    {
        using var scope = await app.SessionAsync("ADMIN");
        var partners = Get<PartnerServices>(scope);

        Assert.True((await partners.CreatePartnerAsync(new PartnerModels { partner_code = "LS_PTN", partner_name = "List partner" })).IsSuccess);
        // A partner code already in use is refused with Code "409".
        var duplicate = await partners.CreatePartnerAsync(new PartnerModels { partner_code = "LS_PTN", partner_name = "Again" });
        // The full list includes the partner whatever its status, so it can be toggled from there.
        var partner = Assert.Single((await partners.GetFullPartnerListAsync()).Data!, p => p.partner_code == "LS_PTN");
        Assert.True((await partners.ToggleStatusAsync(partner.partner_id)).IsSuccess);

        Assert.Equal("409", duplicate.Code);
        // GetAllPartnersAsync, which feeds the dropdown, leaves out the inactive partner.
        Assert.DoesNotContain(await partners.GetAllPartnersAsync(), p => p.partner_id == partner.partner_id);
    }

    [Fact]
    public async Task PasswordPolicyIsSavedOnItsActiveRowAndReadBack()
    {
        using var scope = await app.SessionAsync("ADMIN");
        var policies = Get<PasswordConfigServices>(scope);

        // Changes the active row in place, so no second policy row is created.
        var policy = await policies.GetActiveConfigAsync();
        policy.MinLength = 12;
        // SignInTests counts down from 3 on whichever policy row sign-in reads.
        policy.MaxFailedLoginAttempts = 3;
        // The second argument names the user recorded for the save.
        Assert.True((await policies.SaveOrUpdateConfigAsync(policy, "ADMIN")).Success);

        var stored = await policies.GetActiveConfigAsync();
        Assert.Equal((12, 3), (stored.MinLength, stored.MaxFailedLoginAttempts));
        // Zero is outside the allowed range of failed attempts.
        Assert.Contains("Batas percobaan login gagal antara 1 hingga 10.", Errors(new PasswordConfigModels { MaxFailedLoginAttempts = 0 }));
    }

    [Fact]
    public async Task PasswordPolicyPageSavesUnderTheSignedInUser()
    {
        using var session = await app.SessionAsync("ADMIN");
        var policies = Get<PasswordConfigServices>(session);
        var policy = await policies.GetActiveConfigAsync();
        // SignInTests counts down from 3 on whichever policy row sign-in reads.
        policy.MaxFailedLoginAttempts = 3;
        // Saved first under another name, so the UpdatedBy check below can only pass if the page
        // writes its own user.
        Assert.True((await policies.SaveOrUpdateConfigAsync(policy, "SETUP")).Success);
        using var page = new PageHarness(session);
        var cut = page.Open<PasswordConfiguration>("/creditlife/security/password-management");
        // The submit button appears only after the page has loaded the policy.
        cut.WaitForAssertion(() => cut.Find("button[type=submit]"));

        // Submits the form unchanged, so the only expected change is the user written by the page.
        await cut.Find("form").SubmitAsync();

        // The page saves under the session's signed-in user, not a fixed name.
        Assert.Equal("ADMIN", (await policies.GetActiveConfigAsync()).UpdatedBy);
    }
}
