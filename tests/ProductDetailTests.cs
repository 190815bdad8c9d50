/*
 * Tests for the product setup screens: coverage risks, rate master and rate matrix rows, bulk
 * actions on rows deleted meanwhile, and the Excel template and upload path. Service tests resolve
 * services from an ADMIN session on the shared fixture. Component tests either render through
 * PageHarness or build the component by hand. The Call helper invokes non-public members by
 * reflection. The template test uses this to initialise RateMatrix without rendering and to feed a
 * filled-in workbook through ExcelUploadModal's parser, using the page's own row validator.
 */
using System.Reflection;
using Bunit;
using ClosedXML.Excel;
using CreditLife.Components.Pages.Setup.Product;
using CreditLife.Components.Shared;
using CreditLife.Models.Setup.Product;
using CreditLife.Models.Shared;
using CreditLife.Services.Setup.Product;
using CreditLife.Services.Shared;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.Extensions.DependencyInjection;

namespace CreditLife.Tests;

[Collection(nameof(AppCollection))]
public class ProductDetailTests(AppFixture app)
{
    /// <summary>Calls a component's non-public member, as the rendered page would.</summary>
    private static object? Call(object target, string method, params object[] args) =>
        target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(target, args);

    /// <summary>
    /// Creates a rate master effective today and returns its rate_id, which the matrix rows and the
    /// RateMatrix page are keyed by.
    /// </summary>
    private static async Task<int> RateIdAsync(IServiceProvider services, string code)
    {
        var rates = services.GetRequiredService<RateMasterServices>();
        Assert.True((await rates.CreateRateAsync(new RateMasterModels { rate_code = code, rate_name = code, effective_date = DateTime.Today })).Success);
        // The list links with the lower-case code.
        return (await rates.GetRateByCodeAsync(code.ToLower())).Data!.rate_id;
    }

    [Fact]
    public async Task CoverageRiskIsCreatedAndToggled()
    {
        using var scope = await app.SessionAsync("ADMIN");
        var coverages = scope.ServiceProvider.GetRequiredService<CoverageServices>();
        var risks = scope.ServiceProvider.GetRequiredService<CoverageRiskServices>();
        // The coverage is created with toc_id 1 and the acting user ADMIN.
        Assert.True((await coverages.CreateCoverageAsync(new CoverageModels { coverage_code = "RISKY", coverage_name = "Risky", toc_id = 1 }, "ADMIN")).Success);
        // ToUpper turns "risky" into RISKY, the code just created.
        var coverage = await coverages.GetCoverageByCode("risky".ToUpper());

        var risk = (await risks.CreateRiskAsync(new CoverageRiskModels { coverage_id = coverage.coverage_id, risk_code = "NAT_DEATH", risk_name = "Meninggal" })).Data!;
        // A new risk starts active, so one toggle must leave it inactive, as the read below
        // checks.
        Assert.True((await risks.ToggleStatusAsync(risk.risk_id)).IsSuccess);

        Assert.False(Assert.Single((await risks.GetRisksByCoverageIdAsync(coverage.coverage_id)).Data!).is_active);
    }

    [Fact]
    public async Task BulkActionsOnRisksAndRateRowsReportARowRemovedMeanwhile()
    {
        using var scope = await app.SessionAsync("ADMIN");
        using var page = new PageHarness(scope);
        var coverages = scope.ServiceProvider.GetRequiredService<CoverageServices>();
        var risks = scope.ServiceProvider.GetRequiredService<CoverageRiskServices>();
        var matrix = scope.ServiceProvider.GetRequiredService<RateMatrixServices>();
        Assert.True((await coverages.CreateCoverageAsync(new CoverageModels { coverage_code = "BULKY", coverage_name = "Bulky", toc_id = 1 }, "ADMIN")).Success);
        var coverageId = (await coverages.GetCoverageByCode("BULKY")).coverage_id;
        var rateId = await RateIdAsync(scope.ServiceProvider, "RATE_BULK");
        // Each code gets one risk and one rate matrix row. BK_KEEP survives, and BK_GONE is
        // removed behind the pages' backs.
        foreach (var code in new[] { "BK_KEEP", "BK_GONE" })
        {
            Assert.True((await risks.CreateRiskAsync(new CoverageRiskModels { coverage_id = coverageId, risk_code = code, risk_name = code })).IsSuccess);
            Assert.True((await matrix.CreateRateMatrixAsync(new RateMatrixModels { rate_id = rateId, code = code, gender = "M", age_entry = 30, tenor_months = 12 }, "ADMIN")).success);
        }
        var riskPage = page.Ctx.Render<CoverageRisk>(ps => ps.Add(p => p.CoverageId, coverageId));
        var ratePage = page.Ctx.Render<RateMatrix>(ps => ps.Add(p => p.RateId, rateId));
        // Waiting until BK_GONE shows in both lists ensures the deleted rows are on screen and
        // selectable before the database loses them.
        riskPage.WaitForAssertion(() => Assert.Contains("BK_GONE", riskPage.Markup));
        ratePage.WaitForAssertion(() => Assert.Contains("BK_GONE", ratePage.Markup));
        using (var db = app.Db())
        {
            db.RemoveRange(db.Set<CoverageRiskModels>().Where(r => r.risk_code == "BK_GONE"));
            db.RemoveRange(db.Set<RateMatrixModels>().Where(r => r.code == "BK_GONE"));
            db.SaveChanges();
        }

        // ListScreenTests.Bulk is given the harness, the rendered page and both codes, and its
        // result is expected to be the one error dialog. The two pages word their not-found errors
        // differently.
        Assert.Equal("error: Gagal: Coverage Risk not found.", ListScreenTests.Bulk(page, riskPage, "BK_KEEP", "BK_GONE"));
        Assert.Equal("error: Gagal: Data tidak ditemukan.", ListScreenTests.Bulk(page, ratePage, "BK_KEEP", "BK_GONE"));
    }

    [Fact]
    public async Task RateMatrixRowIsCreatedAndEdited()
    {
        using var scope = await app.SessionAsync("ADMIN");
        var matrix = scope.ServiceProvider.GetRequiredService<RateMatrixServices>();
        var rateId = await RateIdAsync(scope.ServiceProvider, "RATE_ROW");

        // rate_value is set at creation and loading only afterwards, so the check below shows that
        // the update keeps the first and stores the second.
        var row = new RateMatrixModels { rate_id = rateId, code = "R1", gender = "M", age_entry = 30, tenor_months = 12, rate_value = 0.0015m };
        Assert.True((await matrix.CreateRateMatrixAsync(row, "ADMIN")).success);
        row.loading = 120m;
        Assert.True((await matrix.UpdateRateMatrixAsync(row, "ADMIN")).success);

        // The single stored row shows that the update changed the created row instead of inserting
        // another.
        var stored = Assert.Single(await matrix.GetRateMatrixsByRateIdAsync(rateId));
        Assert.Equal(0.0015m, stored.rate_value);
        Assert.Equal(120m, stored.loading);
    }

    [Fact]
    public async Task RateMatrixTemplateFilledInParsesBackIntoRows()
    {
        using var scope = await app.SessionAsync("ADMIN");
        // The page is constructed without rendering, so nothing is injected. AuthStateProvider is
        // set by reflection before OnInitializedAsync runs, and that call fills uploadColumns.
        var page = new RateMatrix();
        typeof(RateMatrix).GetProperty("AuthStateProvider", BindingFlags.NonPublic | BindingFlags.Instance)!
            .SetValue(page, scope.ServiceProvider.GetRequiredService<AuthenticationStateProvider>());
        await (Task)Call(page, "OnInitializedAsync")!;
        var columns = (List<ExcelColumnConfig>)typeof(RateMatrix).GetField("uploadColumns", BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(page)!;

        // The template comes back as a base64 string of an xlsx workbook built from the same
        // column config.
        var template = await scope.ServiceProvider.GetRequiredService<ExcelExportServices>().GenerateTemplateFromConfigAsync(columns, "Rate");
        using var workbook = new XLWorkbook(new MemoryStream(Convert.FromBase64String(template)));
        var sheet = workbook.Worksheet(1);
        // Row 1 must hold the column headers in config order.
        Assert.Equal(columns.Select(c => c.Header), sheet.Row(1).CellsUsed().Select(c => c.GetString()));
        // Column 2 is gender, as records[1].Data.gender shows. Row 3 gets a gender but no code.
        sheet.Cell(3, 2).Value = "F"; // a row without a code
        sheet.Cell(4, 1).Value = "PRD-02";
        sheet.Cell(4, 3).Value = "abc"; // letters in the AGE column
        // The stream is rewound after saving so the parser reads the workbook from its start.
        var filled = new MemoryStream();
        workbook.SaveAs(filled);
        filled.Position = 0;

        // The modal is also built without rendering, and its Validator forwards each parsed row to
        // the page's non-public ValidateRow.
        var upload = new ExcelUploadModal<RateMatrixModels> { Columns = columns, Validator = r => (bool)Call(page, "ValidateRow", r)! };
        var records = await (Task<List<ExcelRecord<RateMatrixModels>>>)Call(upload, "ParseExcelDynamicFromStream", filled)!;

        // Three records come from rows 2 to 4. Row 2 is left exactly as the template wrote it and
        // is expected to parse into the valid sample values checked next.
        Assert.Equal(3, records.Count);
        Assert.True(records[0].IsValid);
        Assert.Equal(("PRD-01", 25, 0.00125m, 100000000m), (records[0].Data.code, records[0].Data.age_entry, records[0].Data.rate_value, records[0].Data.max_sum_assured));
        // Row 3 parses but fails the page's validator, and its gender is still kept.
        Assert.False(records[1].IsValid);
        Assert.Equal("F", records[1].Data.gender);
        // A cell that cannot be converted leaves the record both invalid and unselected, and the
        // message names the column header and the raw text.
        Assert.False(records[2].IsValid || records[2].IsSelected);
        Assert.Equal("AGE: abc", records[2].ErrorMessage);
    }

    [Fact]
    public async Task UploadOffersOnlyXlsxAndReportsAFileItCannotRead()
    {
        using var session = await app.SessionAsync("ADMIN");
        using var page = new PageHarness(session);
        // Rendered with no parameters, the modal's file input only offers xlsx files.
        var cut = page.Ctx.Render<ExcelUploadModal<RateMatrixModels>>();
        Assert.Equal(".xlsx", cut.Find("input[type=file]").GetAttribute("accept"));

        // A legacy .xls workbook starts with the compound-file signature, which ClosedXML can't read.
        cut.FindComponent<InputFile>().UploadFiles(InputFileContent.CreateFromBinary([0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1], "legacy.xls"));

        // The upload is handled asynchronously, so the test waits until exactly one dialog appears
        // and it carries the unreadable-file error prefix.
        cut.WaitForAssertion(() => Assert.StartsWith("error: Gagal Upload: File tidak dapat dibaca", Assert.Single(page.Dialogs)));
    }
}
