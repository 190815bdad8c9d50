/*
 * Integration tests for the partner detail screens, run against the shared app fixture in an ADMIN
 * session. Each test first creates a partner through PartnerServices and reloads it by code. It
 * then adds a branch or profile and checks the stored rows through the same services the pages
 * use. The bulk-delete test renders the bank-account and consent components and deletes rows
 * directly through the database. It then clicks delete and checks both the error dialogs collected
 * by PageHarness and what is left in the tables.
 */
using Bunit;
using CreditLife.Components.Pages.Partner;
using CreditLife.Models.Partner;
using CreditLife.Services.Partner;
using Microsoft.Extensions.DependencyInjection;

namespace CreditLife.Tests;

/// <summary>
/// xUnit gives every test class in this collection the same AppFixture instance and does not run
/// them in parallel, so rows created by one test stay visible to the others; each test therefore
/// uses its own partner code.
/// </summary>
[Collection(nameof(AppCollection))]
public class PartnerDetailTests(AppFixture app)
{
    /// <summary>Creates a partner and finds it by code as the detail page does.</summary>
    private static async Task<PartnerModels> PartnerAsync(IServiceProvider services, string code)
    {
        var partners = services.GetRequiredService<PartnerServices>();
        // Assert.True carries the service's message, so a failed create reports why instead of a
        // bare false.
        var created = await partners.CreatePartnerAsync(new PartnerModels { partner_code = code, partner_name = "PT " + code, is_active = true });
        Assert.True(created.IsSuccess, created.Message);
        // The partner is read back by code so that the returned object carries the stored
        // partner_id that the tests use as a foreign key.
        return (await partners.GetPartnerByCodeWithDetailsAsync(code))!;
    }

    [Fact]
    public async Task BranchKeepsOneOfEachDetailRecord()
    {
        // The using declaration disposes the session scope, and the services resolved from it,
        // when the test ends.
        using var scope = await app.SessionAsync("ADMIN");
        var services = scope.ServiceProvider;
        var partner = await PartnerAsync(services, "BRANCHED");
        var branch = (await services.GetRequiredService<PartnerCabangServices>()
            .CreateBranchAsync(new PartnerCabangModels { partner_id = partner.partner_id, branch_code = "JKT", branch_name = "Jakarta" })).Data!;
        var id = branch.cabang_id;

        // All five detail records hang off the branch through cabang_id, not off the partner
        // directly.
        var address = (await services.GetRequiredService<PartnerAddressServices>().CreateAddressAsync(new PartnerAddressModels { cabang_id = id, city = "Jakarta" })).Data!;
        var contact = (await services.GetRequiredService<PartnerContactServices>().CreateAsync(new PartnerContactModels { cabang_id = id, contact_code = "GENERAL" })).Data!;
        Assert.True((await services.GetRequiredService<PartnerBankAccountServices>().CreateAsync(new PartnerBankAccountModels { cabang_id = id, bank_name = "BCA", account_name = "PT", account_number = "001" })).IsSuccess);
        Assert.True((await services.GetRequiredService<PartnerLicenseServices>().CreateAsync(new PartnerLicenseModels { cabang_id = id, license_no = "LIC-1" })).IsSuccess);
        Assert.True((await services.GetRequiredService<PartnerConsentServices>().CreateAsync(new PartnerConsentModels { cabang_id = id, consent_marketing = true })).IsSuccess);
        // Edits made in the tab forms reach the stored rows.
        address.is_active = false;
        contact.contact_code = "NBU_CERT";
        // The same tracked objects returned by the create calls are sent back as updates, so the
        // check below also shows that an update changes the row rather than adding a new one.
        Assert.True((await services.GetRequiredService<PartnerAddressServices>().UpdateAddressAsync(address)).IsSuccess);
        Assert.True((await services.GetRequiredService<PartnerContactServices>().UpdateAsync(contact)).IsSuccess);

        // Assert.Single both asserts the count and returns the item, so each check expects exactly
        // one branch and exactly one record of each kind, carrying the edited values.
        var stored = Assert.Single((await services.GetRequiredService<PartnerCabangServices>().GetBranchesByPartnerIdAsync(partner.partner_id)).Data!);
        Assert.False(Assert.Single(stored.PartnerAddresses).is_active);
        Assert.Equal("NBU_CERT", Assert.Single(stored.PartnerContacts).contact_code);
        Assert.Equal("001", Assert.Single(stored.PartnerBankAccounts).account_number);
        Assert.Equal("LIC-1", Assert.Single(stored.PartnerLicenses).license_no);
        Assert.True(Assert.Single(stored.PartnerConsents).consent_marketing);
    }

    [Fact]
    public async Task CompanyProfileIsCreatedThenUpdated()
    {
        using var scope = await app.SessionAsync("ADMIN");
        var companies = scope.ServiceProvider.GetRequiredService<PartnerCompanyServices>();
        var partner = await PartnerAsync(scope.ServiceProvider, "PROFILED");

        // The first save creates the profile with type PT only.
        Assert.True((await companies.SaveProfileAsync(new PartnerCompanyModels { partner_id = partner.partner_id, company_type = "PT" })).IsSuccess);
        // The second save for the same partner must replace the first. The read below returns one
        // profile showing CV and the income from this call.
        Assert.True((await companies.SaveProfileAsync(new PartnerCompanyModels { partner_id = partner.partner_id, company_type = "CV", annual_income = 5000000m })).IsSuccess);

        var profile = (await companies.GetByPartnerIdAsync(partner.partner_id)).Data!;
        Assert.Equal("CV", profile.company_type);
        Assert.Equal(5000000m, profile.annual_income);
    }

    [Fact]
    public async Task BranchBulkDeletesReportARowAlreadyRemoved()
    {
        using var session = await app.SessionAsync("ADMIN");
        var services = session.ServiceProvider;
        var partner = await PartnerAsync(services, "BULKED");
        var id = (await services.GetRequiredService<PartnerCabangServices>()
            .CreateBranchAsync(new PartnerCabangModels { partner_id = partner.partner_id, branch_code = "BDG", branch_name = "Bandung" })).Data!.cabang_id;
        // Two rows of each kind are created. consent_marketing is true only for account 001's
        // pass, so the direct delete below can pick out exactly one consent.
        foreach (var no in new[] { "001", "002" })
        {
            Assert.True((await services.GetRequiredService<PartnerBankAccountServices>().CreateAsync(new PartnerBankAccountModels { cabang_id = id, bank_name = "BCA", account_name = "PT", account_number = no })).IsSuccess);
            Assert.True((await services.GetRequiredService<PartnerConsentServices>().CreateAsync(new PartnerConsentModels { cabang_id = id, consent_marketing = no == "001" })).IsSuccess);
        }
        // PageHarness wraps the session for bUnit rendering and records every dialog the
        // components raise in page.Dialogs.
        using var page = new PageHarness(session);
        var accounts = page.Ctx.Render<PartnerBankAccounts>(p => p.Add(x => x.CabangId, id));
        var consents = page.Ctx.Render<PartnerConsents>(p => p.Add(x => x.CabangId, id));
        foreach (var cut in new IRenderedComponent<Microsoft.AspNetCore.Components.IComponent>[] { accounts, consents })
        {
            // The components load their rows asynchronously, so WaitForAssertion retries until
            // both checkboxes are rendered before the header checkbox is ticked.
            cut.WaitForAssertion(() => Assert.Equal(2, cut.FindAll("tbody input[type=checkbox]").Count));
            // Ticking the header checkbox selects every row in the list, including the one about
            // to disappear.
            cut.Find("thead input[type=checkbox]").Change(true);
        }
        // Another user removes one row of each list meanwhile.
        using (var db = app.Db())
        {
            // Single throws unless exactly one matching row exists, so the setup itself is checked
            // here too.
            db.PartnerBankAccounts.Remove(db.PartnerBankAccounts.Single(a => a.cabang_id == id && a.account_number == "001"));
            db.PartnerConsents.Remove(db.PartnerConsents.Single(c => c.cabang_id == id && c.consent_marketing));
            await db.SaveChangesAsync();
        }

        await accounts.Find("button.btn-danger").ClickAsync(new());
        await consents.Find("button.btn-danger").ClickAsync(new());

        // Each list is expected to raise exactly one error dialog, bank account first then
        // consent, naming the row that was already gone.
        Assert.Equal(["error: Gagal: Bank account not found.", "error: Gagal: Consent not found."], page.Dialogs.Where(d => d.StartsWith("error")));
        using var check = app.Db();
        // Neither table may keep a row for the branch, so the selected row that still existed was
        // deleted even though its neighbour failed.
        Assert.False(check.PartnerBankAccounts.Any(a => a.cabang_id == id) || check.PartnerConsents.Any(c => c.cabang_id == id));
    }
}
