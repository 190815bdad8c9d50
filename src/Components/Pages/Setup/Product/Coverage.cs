/*
 * Blazor page, rendered interactively on the server, that lists coverage records in a table and
 * lets the user create them, edit them and switch their active status. On start it reads the user
 * id from the authentication claims, then loads coverages and types of cover. Every successful
 * save or status change reloads both lists, so the table reflects the stored state. Create and
 * edit share one modal form bound to currentCoverage, and on submit isEditMode chooses between the
 * update and create service calls. The table reports row selection back through
 * OnSelectionChanged, which decides whether the toolbar shows the bulk button.
 */
using System.Linq.Expressions;
using CreditLife.Components.Shared;
using CreditLife.Helpers;
using CreditLife.Models.Setup.Product;
using CreditLife.Services.Setup.Product;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace CreditLife.Components.Pages.Setup.Product;

[LayoutAttribute(typeof(Layout.MainLayout))]
[Route("/creditlife/setup/product/coverage")]
[Coverage.ServerRenderMode]
public class Coverage : ComponentBase
{
    [Inject] private AuthenticationStateProvider AuthStateProvider { get; set; } = default!;
    [Inject] private UiHelperService UI { get; set; } = default!;
    [Inject] private CoverageServices CoverageService { get; set; } = default!;
    [Inject] private TypeOfCoverServices TOCService { get; set; } = default!;

    /// <summary>
    /// Bound to the table's Items. LoadDataAsync replaces the whole list instead of editing it in
    /// place.
    /// </summary>
    private List<CoverageModels> allCoverages = new();
    /// <summary>
    /// Rows currently ticked in the table, as reported by TableCapsule. Its count decides whether
    /// the bulk button renders, and it is the number shown in the bulk confirmation text.
    /// </summary>
    private List<CoverageModels> selectedCoverages = new();

    // Model untuk Form Dropdown & Tambahan
    private CoverageModels currentCoverage = new CoverageModels();
    /// <summary>
    /// Types of cover that RenderTocOptions offers in the TOC dropdown.
    /// </summary>
    private List<TypeOfCoverModels> tocList = new();

    /// <summary>
    /// Tells SaveCoverage whether the form submits an update or a create. Whichever modal opener
    /// ran last sets it.
    /// </summary>
    private bool isEditMode = false;
    private string modalTitle = "Create Coverage";
    /// <summary>
    /// Passed to every service call as the acting user, and replaced during initialization.
    /// </summary>
    private string currentUserId = "SYSTEM";

    protected override async Task OnInitializedAsync()
    {
        var authState = await AuthStateProvider.GetAuthenticationStateAsync();
        // Uses the NameIdentifier claim when present. A user without that claim falls back to
        // "ADMIN", so the "SYSTEM" default only holds until this line runs.
        currentUserId = authState.User.FindFirst(System.Security.Claims.ClaimTypes.NameIdentifier)?.Value ?? "ADMIN";

        await LoadDataAsync();
    }

    /// <summary>
    /// Called on start and after each successful change. Both lists are reassigned, so the next
    /// render shows fresh rows and dropdown options.
    /// </summary>
    private async Task LoadDataAsync()
    {
        allCoverages = await CoverageService.GetAllCoverageAsync(false);
        tocList = await TOCService.GetAllTOCAsync(false); // Ambil semua TOC (aktif/nonaktif)
    }

    private void OnSelectionChanged(List<CoverageModels> items)
    {
        // Keeps the list instance given by the table. The callback was created with this page as
        // receiver, so the page re-renders afterwards and the bulk button appears or disappears.
        selectedCoverages = items;
    }

    // --- ACTIONS (FORM) ---
    private async Task OpenCreateModal()
    {
        isEditMode = false;
        modalTitle = "Create New Coverage";
        currentCoverage = new CoverageModels { is_active = true }; // Default active
        await UI.ShowModalAsync("#coverageFormModal");
    }

    private async Task OpenEditModal(CoverageModels item)
    {
        isEditMode = true;
        modalTitle = $"Update: {item.coverage_name}";
        // A fresh copy is bound to the form, so typing does not change the row shown in the table,
        // and closing without saving leaves the list as loaded. Only the listed properties are
        // copied; others, such as updated_at, keep the defaults of a new instance.
        currentCoverage = new CoverageModels
        {
            coverage_id = item.coverage_id,
            toc_id = item.toc_id,
            calculation_type = item.calculation_type,
            coverage_code = item.coverage_code,
            coverage_name = item.coverage_name,
            covers_tpd = item.covers_tpd,
            covers_accident = item.covers_accident,
            covers_death = item.covers_death,
            description = item.description,
            is_active = item.is_active
        };
        await UI.ShowModalAsync("#coverageFormModal");
    }

    /// <summary>
    /// Runs only from the EditForm's OnValidSubmit, so data-annotation validation has already
    /// passed when it is reached.
    /// </summary>
    private async Task SaveCoverage()
    {
        currentCoverage.coverage_code = currentCoverage.coverage_code.ToUpper(); // Auto Uppercase

        // After OpenEditModal, isEditMode is true and the copy goes to UpdateCoverageAsync. After
        // OpenCreateModal, it goes to CreateCoverageAsync.
        var res = isEditMode
            ? await CoverageService.UpdateCoverageAsync(currentCoverage, currentUserId)
            : await CoverageService.CreateCoverageAsync(currentCoverage, currentUserId);

        // The modal closes only on success. On failure it stays open with the entered values, so
        // the user can correct them and submit again.
        if (res.Success)
        {
            await UI.HideModalAsync("#coverageFormModal");
            await LoadDataAsync();
            await UI.ShowSuccessAsync("Tersimpan!", res.Message);
        }
        else
        {
            await UI.ShowErrorAsync("Gagal!", res.Message);
        }
    }

    // --- ACTIONS (TABLE) ---
    private async Task ConfirmToggleStatus(CoverageModels item)
    {
        // The list reloads only after a successful toggle, so the badge and icon change from the
        // stored value rather than from a local flip.
        var confirm = await UI.ConfirmAsync("Ubah Status", $"Yakin ingin mengubah status '{item.coverage_code}'?", "Ya, Lanjutkan", item.is_active);
        if (confirm)
        {
            var res = await CoverageService.ToggleStatusAsync(item.coverage_id, currentUserId);
            if (res.Success)
            {
                await LoadDataAsync();
                await UI.ShowSuccessAsync("Berhasil", res.Message);
            }
            else
            {
                await UI.ShowErrorAsync("Gagal", res.Message);
            }
        }
    }

    private async Task ConfirmBulkDelete()
    {
        var confirm = await UI.ConfirmAsync("Hapus Massal", $"Hapus {selectedCoverages.Count} data?", "Ya, Lanjutkan", true);
        if (confirm)
        {
            // Each selected record that is still active goes to ToggleStatusAsync one at a time, in
            // selection order, so an inactive one is not switched back on. The list is reloaded
            // only once, after the loop, and any failures are reported together.
            var errors = new List<string>();
            foreach (var item in selectedCoverages.Where(x => x.is_active))
            {
                var res = await CoverageService.ToggleStatusAsync(item.coverage_id, currentUserId);
                if (!res.Success) errors.Add(res.Message);
            }
            await LoadDataAsync();
            if (errors.Count == 0)
                await UI.ShowSuccessAsync("Berhasil", "Data berhasil diproses.");
            else
                await UI.ShowErrorAsync("Gagal", string.Join("; ", errors));
        }
    }

    // --- ACTIONS (FITUR) ---
    private async Task OpenUploadModal() => await UI.ShowSuccessAsync("Info", "Fitur Upload akan segera hadir!");
    private async Task HandleExport() => await UI.ShowSuccessAsync("Info", "Download Data terpicu!");

    // --- RENDER ---
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Sets the browser tab title through the framework's PageTitle component.
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddContent(0, "Claps - Coverage Maintenance")));
        builder.CloseComponent();

        // The sequence numbers are fixed literals that the renderer uses to match frames between
        // renders. They must stay constant for each call site, not computed.
        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "container-fluid px-lg-4 py-4");
        builder.AddMarkupContent(4, "<div class=\"d-flex flex-column flex-lg-row align-items-center justify-content-between mb-4 px-2\"><div><h3 class=\"fw-bold mb-1\" style=\"color: #1e293b;\">Coverage Management</h3>\r\n            <p class=\"text-muted small mb-0\">Kelola master data cakupan perlindungan untuk referensi produk asuransi.</p></div></div>");

        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "d-block rounded-3 shadow-sm border");
        // The table takes its columns, toolbar and per-row buttons as render fragments from the
        // methods below. RenderRowActions is invoked with each row's model.
        builder.OpenComponent<TableCapsule<CoverageModels>>(7);
        builder.AddComponentParameter(8, "Items", allCoverages);
        builder.AddComponentParameter(9, "OnExport", EventCallback.Factory.Create(this, HandleExport));
        builder.AddComponentParameter(10, "SelectedItemsChanged", EventCallback.Factory.Create<List<CoverageModels>>(this, OnSelectionChanged));
        builder.AddAttribute(11, "ToolbarActions", (RenderFragment)RenderToolbar);
        builder.AddAttribute(12, "ChildContent", (RenderFragment)RenderColumns);
        builder.AddAttribute(13, "ActionsTemplate", (RenderFragment<CoverageModels>)RenderRowActions);
        builder.CloseComponent();
        builder.CloseElement();
        builder.CloseElement();

        // The id must match the "#coverageFormModal" selector passed to UI.ShowModalAsync and
        // HideModalAsync. Renaming one without the other stops the form from opening or closing.
        builder.OpenElement(14, "div");
        builder.AddAttribute(15, "class", "modal fade");
        builder.AddAttribute(16, "id", "coverageFormModal");
        builder.AddAttribute(17, "tabindex", "-1");
        builder.AddAttribute(18, "aria-hidden", "true");
        builder.OpenElement(19, "div");
        builder.AddAttribute(20, "class", "modal-dialog modal-dialog-centered modal-lg");
        builder.OpenElement(21, "div");
        builder.AddAttribute(22, "class", "modal-content border-0 shadow-lg");
        builder.AddAttribute(23, "style", "border-radius: 16px;");

        builder.OpenElement(24, "div");
        builder.AddAttribute(25, "class", "modal-header bg-theme text-white px-4 py-3");
        builder.OpenElement(26, "div");
        builder.OpenElement(27, "h5");
        builder.AddAttribute(28, "class", "modal-title fw-bold mb-0");
        builder.AddContent(29, modalTitle);
        builder.CloseElement();
        builder.AddMarkupContent(30, "<small class=\"text-white text-opacity-75\">Pastikan parameter aturan coverage terisi dengan benar.</small>");
        builder.CloseElement();
        // This button closes the modal through data-bs-dismiss with no server call.
        // currentCoverage stays as it was until the next opener replaces it.
        builder.AddMarkupContent(31, "<button type=\"button\" class=\"btn-close btn-close-white\" data-bs-dismiss=\"modal\"></button>");
        builder.CloseElement();

        // When an opener assigns a new currentCoverage, the changed Model makes EditForm build a
        // new EditContext. That drops validation messages left from a previous attempt.
        builder.OpenComponent<EditForm>(32);
        builder.AddComponentParameter(33, "Model", currentCoverage);
        builder.AddComponentParameter(34, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, SaveCoverage));
        builder.AddAttribute(35, "ChildContent", (RenderFragment<EditContext>)RenderFormContent);
        builder.CloseComponent();

        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }

    private void RenderToolbar(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "button");
        builder.AddAttribute(1, "class", "btn btn-primary shadow-sm rounded-3");
        builder.AddAttribute(2, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OpenCreateModal));
        builder.AddMarkupContent(3, "<i class=\"fas fa-plus\"></i>");
        builder.CloseElement();

        builder.OpenElement(4, "button");
        builder.AddAttribute(5, "class", "btn btn-success shadow-sm rounded-3");
        builder.AddAttribute(6, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OpenUploadModal));
        builder.AddMarkupContent(7, "<i class=\"fas fa-upload\"></i>");
        builder.CloseElement();

        // The bulk button exists only while at least one row is selected. With three rows selected
        // it shows "(3)" after the trash icon.
        if (selectedCoverages.Any())
        {
            builder.OpenElement(8, "button");
            builder.AddAttribute(9, "class", "btn btn-danger shadow-sm rounded-3");
            builder.AddAttribute(10, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ConfirmBulkDelete));
            builder.AddMarkupContent(11, "<i class=\"fas fa-trash-alt\"></i> (");
            builder.AddContent(12, selectedCoverages.Count);
            builder.AddMarkupContent(13, ")");
            builder.CloseElement();
        }
    }

    private void RenderColumns(RenderTreeBuilder builder)
    {
        // AddColumn gives each column its own sequence number and region, so every cell lambda can
        // restart its numbering at 0.
        AddColumn(builder, 0, "KODE COVERAGE", item => cell =>
        {
            cell.OpenElement(0, "code");
            cell.AddAttribute(1, "class", "text-primary bg-light px-2 py-1 rounded fw-bold");
            cell.OpenElement(2, "a");
            // The link path uses the lowercased code while the text shows the code unchanged. For
            // example, AJK_RED_CONV links to /creditlife/setup/product/coverage/ajk_red_conv.
            cell.AddAttribute(3, "href", "/creditlife/setup/product/coverage/" + item.coverage_code.ToLower());
            cell.AddAttribute(4, "class", "text-decoration-none");
            cell.AddContent(5, item.coverage_code);
            cell.CloseElement();
            cell.CloseElement();
        });

        AddColumn(builder, 1, "NAMA COVERAGE", item => cell =>
        {
            cell.OpenElement(0, "span");
            cell.AddAttribute(1, "class", "fw-semibold");
            cell.AddContent(2, item.coverage_name);
            cell.CloseElement();
        });

        AddColumn(builder, 2, "DIPERBARUI PADA", item => cell =>
        {
            cell.OpenElement(0, "div");
            cell.AddAttribute(1, "class", "small");
            // Formatted with the current culture: two-digit day, abbreviated month name,
            // four-digit year and 24-hour time.
            cell.AddContent(2, item.updated_at.ToString("dd MMM yyyy HH:mm"));
            cell.CloseElement();
            cell.OpenElement(3, "div");
            cell.AddAttribute(4, "class", "small text-muted");
            cell.AddContent(5, "oleh ");
            cell.AddContent(6, item.updated_by);
            cell.CloseElement();
        });

        AddColumn(builder, 3, "STATUS", item => cell =>
        {
            cell.OpenElement(0, "span");
            // An active row gets "badge bg-success bg-opacity-10 text-success rounded-pill px-3
            // py-2". An inactive row gets the same class string with danger in place of both
            // success parts.
            cell.AddAttribute(1, "class", "badge " + (item.is_active ? "bg-success" : "bg-danger") + " bg-opacity-10 text-" + (item.is_active ? "success" : "danger") + " rounded-pill px-3 py-2");
            cell.AddContent(2, item.is_active ? "ACTIVE" : "INACTIVE");
            cell.CloseElement();
        });
    }

    /// <summary>
    /// Wraps each column in a region. The fixed inner sequence numbers (0 to 2) are then scoped to
    /// that region and do not clash with sibling columns or the caller.
    /// </summary>
    private static void AddColumn(RenderTreeBuilder builder, int sequence, string title, RenderFragment<CoverageModels> cellTemplate)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<TableColumn<CoverageModels>>(0);
        builder.AddComponentParameter(1, "Title", title);
        builder.AddAttribute(2, "CellTemplate", cellTemplate);
        builder.CloseComponent();
        builder.CloseRegion();
    }

    private RenderFragment RenderRowActions(CoverageModels item) => builder =>
    {
        builder.OpenElement(0, "button");
        builder.AddAttribute(1, "class", "btn btn-sm btn-light border text-warning");
        builder.AddAttribute(2, "title", "Edit");
        // The lambda captures this row's item, so each row's buttons act on their own record.
        builder.AddAttribute(3, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OpenEditModal(item)));
        builder.AddMarkupContent(4, "<i class=\"fas fa-pencil-alt\"></i>");
        builder.CloseElement();

        builder.OpenElement(5, "button");
        builder.AddAttribute(6, "class", "btn btn-sm btn-light border text-danger");
        builder.AddAttribute(7, "title", "Ubah Status");
        builder.AddAttribute(8, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ConfirmToggleStatus(item)));
        builder.OpenElement(9, "i");
        // An active row shows a ban icon and an inactive row shows a check icon, matching the
        // state a click would switch to.
        builder.AddAttribute(10, "class", "fas " + (item.is_active ? "fa-ban" : "fa-check"));
        builder.CloseElement();
        builder.CloseElement();
    };

    private RenderFragment RenderFormContent(EditContext editContext) => builder =>
    {
        // Validates currentCoverage against its data annotations. The ValidationMessage components
        // added by AddValidation show the results for each field.
        builder.OpenComponent<DataAnnotationsValidator>(0);
        builder.CloseComponent();

        builder.OpenElement(1, "div");
        builder.AddAttribute(2, "class", "modal-body p-4");
        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "row g-3");

        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "col-md-6");
        builder.AddMarkupContent(7, "<label class=\"form-label fw-semibold small text-secondary\">Type of Cover (TOC)</label>");
        // The TOC select binds as an int. The placeholder option has value 0, so a coverage whose
        // toc_id is 0 shows the placeholder.
        AddSelect<int>(builder, 8, currentCoverage.toc_id, value => currentCoverage.toc_id = value, () => currentCoverage.toc_id, RenderTocOptions);
        AddValidation<int>(builder, 9, () => currentCoverage.toc_id);
        builder.CloseElement();

        builder.OpenElement(10, "div");
        builder.AddAttribute(11, "class", "col-md-6");
        builder.AddMarkupContent(12, "<label class=\"form-label fw-semibold small text-secondary\">Tipe Kalkulasi</label>");
        // Calculation type is a string bound to one of two fixed option values. A stored value
        // other than those two matches no option.
        AddSelect<string>(builder, 13, currentCoverage.calculation_type, value => currentCoverage.calculation_type = value, () => currentCoverage.calculation_type, options =>
        {
            options.AddMarkupContent(0, "<option value=\"Reducing\">Reducing (Menurun)</option>");
            options.AddMarkupContent(1, "<option value=\"Leveling\">Leveling (Tetap)</option>");
        });
        AddValidation<string>(builder, 14, () => currentCoverage.calculation_type);
        builder.CloseElement();

        builder.OpenElement(15, "div");
        builder.AddAttribute(16, "class", "col-md-6");
        builder.AddMarkupContent(17, "<label class=\"form-label fw-semibold small text-secondary\">Kode Coverage</label>");
        // The text-uppercase class only changes how the code is displayed. The stored value is
        // uppercased in SaveCoverage.
        AddTextInput<InputText>(builder, 18, "form-control text-uppercase", "Contoh: AJK_RED_CONV", currentCoverage.coverage_code, value => currentCoverage.coverage_code = value, () => currentCoverage.coverage_code);
        AddValidation<string>(builder, 19, () => currentCoverage.coverage_code);
        builder.CloseElement();

        builder.OpenElement(20, "div");
        builder.AddAttribute(21, "class", "col-md-6");
        builder.AddMarkupContent(22, "<label class=\"form-label fw-semibold small text-secondary\">Nama Coverage</label>");
        AddTextInput<InputText>(builder, 23, "form-control", "Contoh: AJK KPR Menurun Konvensional", currentCoverage.coverage_name, value => currentCoverage.coverage_name = value, () => currentCoverage.coverage_name);
        AddValidation<string>(builder, 24, () => currentCoverage.coverage_name);
        builder.CloseElement();

        builder.OpenElement(25, "div");
        builder.AddAttribute(26, "class", "col-12");
        builder.AddMarkupContent(27, "<label class=\"form-label fw-semibold small text-secondary\">Deskripsi (Opsional)</label>");
        // The description gets rows set to 2 and, unlike the fields above, no validation message.
        AddTextInput<InputTextArea>(builder, 28, "form-control", "Catatan tambahan aturan coverage...", currentCoverage.description, value => currentCoverage.description = value, () => currentCoverage.description, "2");
        builder.CloseElement();

        builder.OpenElement(29, "div");
        builder.AddAttribute(30, "class", "col-12");
        builder.AddMarkupContent(31, "<label class=\"form-label fw-semibold small text-secondary\">Status</label>");
        // InputSelect parses the option values "true" and "false" back into the bool is_active.
        AddSelect<bool>(builder, 32, currentCoverage.is_active, value => currentCoverage.is_active = value, () => currentCoverage.is_active, options =>
        {
            options.AddMarkupContent(0, "<option value=\"true\">ACTIVE</option>");
            options.AddMarkupContent(1, "<option value=\"false\">INACTIVE</option>");
        });
        builder.CloseElement();

        builder.CloseElement();
        builder.CloseElement();

        // The submit button sits inside the EditForm, so pressing it runs validation and then
        // SaveCoverage. Batal only closes the modal.
        builder.AddMarkupContent(33, "<div class=\"modal-footer bg-light px-4 py-3\"><button type=\"button\" class=\"btn btn-light\" data-bs-dismiss=\"modal\">Batal</button>\r\n                    <button type=\"submit\" class=\"btn btn-theme\">Simpan</button></div>");
    };

    /// <summary>
    /// The placeholder option is emitted first. With a null or empty tocList it is the only option.
    /// </summary>
    private void RenderTocOptions(RenderTreeBuilder builder)
    {
        builder.AddMarkupContent(0, "<option value=\"0\">-- Pilih TOC --</option>");
        if (tocList != null)
        {
            foreach (var toc in tocList)
            {
                // Repeated sequence numbers inside the loop are expected, because each iteration
                // emits frames of the same shape. Each option reads like "Name (CODE)" and carries
                // toc_id as its value.
                builder.OpenElement(1, "option");
                builder.AddAttribute(2, "value", toc.toc_id);
                builder.AddContent(3, toc.toc_name);
                builder.AddContent(4, " (");
                builder.AddContent(5, toc.toc_code);
                builder.AddContent(6, ")");
                builder.CloseElement();
            }
        }
    }

    /// <summary>
    /// Binds InputSelect to a model property. Value supplies the current value, ValueChanged writes
    /// the choice through setValue, and ValueExpression identifies the field so the EditContext can
    /// track and validate it. "class" is not a declared parameter, so it ends up in the input's
    /// additional attributes.
    /// </summary>
    private void AddSelect<TValue>(RenderTreeBuilder builder, int sequence, TValue value, Action<TValue> setValue, Expression<Func<TValue>> field, RenderFragment options)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<InputSelect<TValue>>(0);
        builder.AddComponentParameter(1, "class", "form-select");
        builder.AddComponentParameter(2, "Value", value);
        builder.AddComponentParameter(3, "ValueChanged", EventCallback.Factory.Create<TValue>(this, setValue));
        builder.AddComponentParameter(4, "ValueExpression", field);
        builder.AddAttribute(5, "ChildContent", options);
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Uses the same binding pattern as AddSelect for text inputs, where TInput is InputText or
    /// InputTextArea. rows is emitted only when given, and its sequence number 2 stays reserved
    /// either way, so frames still match between renders.
    /// </summary>
    private void AddTextInput<TInput>(RenderTreeBuilder builder, int sequence, string cssClass, string placeholder, string? value, Action<string> setValue, Expression<Func<string>> field, string? rows = null)
        where TInput : IComponent
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<TInput>(0);
        builder.AddComponentParameter(1, "class", cssClass);
        if (rows != null)
        {
            builder.AddComponentParameter(2, "rows", rows);
        }
        builder.AddComponentParameter(3, "placeholder", placeholder);
        builder.AddComponentParameter(4, "Value", value);
        builder.AddComponentParameter(5, "ValueChanged", EventCallback.Factory.Create<string>(this, setValue));
        builder.AddComponentParameter(6, "ValueExpression", field);
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Renders the messages the EditContext holds for the given field, inside a small red-text div.
    /// </summary>
    private static void AddValidation<TValue>(RenderTreeBuilder builder, int sequence, Expression<Func<TValue>> field)
    {
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "text-danger small");
        builder.OpenComponent<ValidationMessage<TValue>>(2);
        builder.AddComponentParameter(3, "For", field);
        builder.CloseComponent();
        builder.CloseElement();
        builder.CloseRegion();
    }

    /// <summary>
    /// Applied to the page as [Coverage.ServerRenderMode]. Overriding Mode is how a
    /// RenderModeAttribute names its render mode, here interactive server.
    /// </summary>
    private sealed class ServerRenderModeAttribute : RenderModeAttribute
    {
        public override IComponentRenderMode Mode => RenderMode.InteractiveServer;
    }
}
