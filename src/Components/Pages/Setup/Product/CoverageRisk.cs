/*
 * Blazor page component that lists the risks under one coverage and lets the user create, edit,
 * toggle and bulk-delete them. Each time parameters are set, LoadDataAsync fetches the parent
 * coverage and its risks. BuildRenderTree then draws either a spinner or a TableCapsule with
 * columns, toolbar and row buttons, and always appends one Bootstrap form modal. The open-modal
 * handlers fill currentRisk and isEditMode before showing the modal. SaveRisk reads both to choose
 * create or update, then reloads the list. Row selection comes back from the table into
 * selectedRisks, which drives the bulk-delete button and ConfirmBulkDelete.
 */
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using CreditLife.Components.Shared;
using CreditLife.Helpers;
using CreditLife.Models.Setup.Product;
using CreditLife.Services.Setup.Product;

namespace CreditLife.Components.Pages.Setup.Product;

/// <summary>
/// Built by hand with RenderTreeBuilder instead of Razor markup. Sequence numbers therefore have to
/// stay fixed literals for the diff to match frames between renders.
/// </summary>
public class CoverageRisk : ComponentBase
{
    [Inject]
    private AuthenticationStateProvider AuthStateProvider { get; set; } = default!;

    [Inject]
    private UiHelperService UI { get; set; } = default!;

    [Inject]
    private CoverageRiskServices CoverageRiskService { get; set; } = default!;

    [Inject]
    private CoverageServices CoverageService { get; set; } = default!;

    /// <summary>
    /// Identifies the coverage whose risks are shown. Zero or negative values make LoadDataAsync
    /// skip all fetching.
    /// </summary>
    [Parameter]
    public int CoverageId { get; set; }

    /// <summary>
    /// Parent coverage, used for modal titles and the read-only "Coverage Terikat" field. The open
    /// and save handlers bail out when this is null, so a failed coverage lookup disables create,
    /// edit and save.
    /// </summary>
    private CoverageModels currentCoverage = new();
    /// <summary>
    /// Rows handed to the table. It is replaced wholesale on each reload, never edited in place.
    /// </summary>
    private List<CoverageRiskModels> coverageRisks = new();
    /// <summary>
    /// Filled only by the table's SelectedItemsChanged callback. A non-empty list shows the
    /// bulk-delete button with its count.
    /// </summary>
    private List<CoverageRiskModels> selectedRisks = new(); // State untuk checkbox
    /// <summary>
    /// Model bound to the EditForm. The open handlers always assign a fresh instance, so typing in
    /// the form never touches an object that the table also displays.
    /// </summary>
    private CoverageRiskModels currentRisk = new();

    private string modalTitle = "Create Coverage Risk";
    /// <summary>
    /// Chooses between UpdateRiskAsync and CreateRiskAsync in SaveRisk. It must be set before the
    /// modal is submitted.
    /// </summary>
    private bool isEditMode = false;
    /// <summary>
    /// Starts true, so the first render shows the spinner until LoadDataAsync finishes.
    /// </summary>
    private bool isLoading = true;

    // ==========================================
    // INITIALIZATION & DATA FETCHING
    // ==========================================

    protected override async Task OnParametersSetAsync()
    {
        // Runs on first render and again whenever the parent passes parameters. A new CoverageId
        // therefore reloads both the coverage and its risks.
        await LoadDataAsync();
    }

    private async Task LoadDataAsync()
    {
        // Returns before touching isLoading, so nothing is fetched for an id of zero or below.
        if (CoverageId <= 0) return;

        isLoading = true;

        // 1. Ambil data induk (Coverage) untuk judul
        currentCoverage = await CoverageService.GetCoverageByIdAsync(CoverageId);

        // 2. Ambil daftar risikonya
        var response = await CoverageRiskService.GetRisksByCoverageIdAsync(CoverageId);
        // A null response or a null Data both become an empty list. The table then renders no rows
        // instead of failing on null.
        coverageRisks = response?.Data ?? new List<CoverageRiskModels>();

        // Cleared only after both awaits complete. Any render triggered between them still shows
        // the spinner.
        isLoading = false;
    }

    // ==========================================
    // EVENT HANDLERS
    // ==========================================

    private void OnSelectionChanged(List<CoverageRiskModels> items)
    {
        // Keeps the list instance passed by the table. The component re-renders after this
        // callback, which adds or removes the bulk-delete button.
        selectedRisks = items;
    }

    private async Task OpenCreateModal()
    {
        if (currentCoverage == null) return;

        isEditMode = false;
        // The title uses the parent coverage name, not a risk name, because the new risk has none
        // yet.
        modalTitle = $"Tambah Risiko ke: {currentCoverage.coverage_name}";

        // Starts a new risk tied to this coverage, active, with risk_factor 1.0000. The form's
        // number input opens showing that value.
        currentRisk = new CoverageRiskModels
        {
            coverage_id = this.CoverageId,
            is_active = true,
            risk_factor = 1.0000m // Default base factor
        };

        // The id passed here must match the id attribute set in RenderFormModal.
        await UI.ShowModalAsync("#coverageRiskFormModal");
    }

    private async Task OpenEditModal(CoverageRiskModels item)
    {
        if (currentCoverage == null) return;

        isEditMode = true;
        modalTitle = $"Update Risiko: {item.risk_name}";

        // Copies the row into a separate object. Cancelling the modal leaves the table row
        // unchanged, and the shown values change only after a save and reload. risk_id is carried
        // over so UpdateRiskAsync can target the existing record.
        currentRisk = new CoverageRiskModels
        {
            risk_id = item.risk_id,
            coverage_id = this.CoverageId,
            risk_code = item.risk_code,
            risk_name = item.risk_name,
            risk_factor = item.risk_factor,
            description = item.description,
            is_active = item.is_active
        };

        await UI.ShowModalAsync("#coverageRiskFormModal");
    }

    private async Task SaveRisk()
    {
        // Only reached through EditForm's OnValidSubmit, so DataAnnotations validation on
        // currentRisk has already passed.
        if (currentCoverage == null) return;

        // The input's text-uppercase class changes only how the code looks. This line makes the
        // stored code match, turning "nat_death" into "NAT_DEATH".
        currentRisk.risk_code = currentRisk.risk_code.ToUpper();
        // Re-applies the page's coverage id in case the model's value was changed or never set.
        currentRisk.coverage_id = this.CoverageId;

        var res = isEditMode
            ? await CoverageRiskService.UpdateRiskAsync(currentRisk)
            : await CoverageRiskService.CreateRiskAsync(currentRisk);

        // On success the modal is hidden first, then the list is reloaded, then the message is
        // shown. On failure the modal stays open with the user's input intact.
        if (res.IsSuccess)
        {
            await UI.HideModalAsync("#coverageRiskFormModal");
            await LoadDataAsync();
            await UI.ShowSuccessAsync("Tersimpan!", res.Message);
        }
        else
        {
            await UI.ShowErrorAsync("Gagal!", res.Message);
        }
    }

    private async Task ConfirmToggleStatus(CoverageRiskModels item)
    {
        // Item is the table row itself. Only its risk_code and is_active are read here, and the
        // actual flip happens on the server through ToggleStatusAsync.
        var confirm = await UI.ConfirmAsync("Ubah Status",
            $"Yakin ingin mengubah status '{item.risk_code}'?",
            "Ya, Lanjutkan",
            item.is_active);

        if (confirm)
        {
            // Only the id is sent, so the server decides the new status. The reload afterwards
            // picks up whatever it stored.
            var res = await CoverageRiskService.ToggleStatusAsync(item.risk_id);
            if (res.IsSuccess)
            {
                // Reloading replaces coverageRisks, so the badge and toggle icon show the server's
                // new state.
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
        var confirm = await UI.ConfirmAsync("Hapus Massal", $"Hapus {selectedRisks.Count} risiko terpilih?", "Ya, Lanjutkan", true);
        if (confirm)
        {
            // The deletes run one at a time in selection order. The list reloads only once, after
            // the last delete, and any failures are reported together.
            var errors = new List<string>();
            // Iterates the selection list as the table last reported it. Each delete is awaited
            // before the next starts.
            foreach (var item in selectedRisks)
            {
                var res = await CoverageRiskService.DeleteRiskAsync(item.risk_id);
                if (!res.IsSuccess) errors.Add(res.Message);
            }
            // Runs whether or not any delete failed, so rows that were removed disappear even when
            // others report errors.
            await LoadDataAsync();
            if (errors.Count == 0)
                await UI.ShowSuccessAsync("Barhasil", "Data terpilih berhasil dihapus.");
            else
                await UI.ShowErrorAsync("Gagal", string.Join("; ", errors));
        }
    }

    // ==========================================
    // EXCEL & EXPORT LOGIC
    // ==========================================

    private async Task OpenUploadModal()
    {
        await UI.ShowSuccessAsync("Info", "Fitur Upload akan segera hadir!");
    }

    private async Task HandleExport()
    {
        await UI.ShowSuccessAsync("Info", "Download Data terpicu!");
    }

    // ==========================================
    // RENDERING
    // ==========================================

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Outer wrapper that holds either the spinner or the table. The form modal is added after
        // it, outside this div.
        builder.OpenElement(0, "div");
        if (isLoading)
        {
            builder.AddMarkupContent(1,
                "<div class=\"text-center py-5\">" +
                "<div class=\"spinner-border text-primary\" role=\"status\"><span class=\"visually-hidden\">Loading...</span></div>" +
                "<p class=\"text-secondary small mt-2\">Memuat data risiko...</p>" +
                "</div>");
        }
        else
        {
            // The table gets only delegates and data. Selection, export and per-row actions all
            // come back into this component through the callbacks set below.
            builder.OpenComponent<TableCapsule<CoverageRiskModels>>(2);
            builder.AddComponentParameter(3, "Items", coverageRisks);
            // HandleExport is wrapped as an EventCallback bound to this component, so the
            // component re-renders after the callback completes.
            builder.AddComponentParameter(4, "OnExport", EventCallback.Factory.Create(this, HandleExport));
            builder.AddComponentParameter(5, "SelectedItemsChanged", EventCallback.Factory.Create<List<CoverageRiskModels>>(this, OnSelectionChanged));
            builder.AddComponentParameter(6, "ToolbarActions", (RenderFragment)RenderToolbarActions);
            builder.AddComponentParameter(7, "ChildContent", (RenderFragment)RenderColumns);
            // Adapts RenderRowActions to RenderFragment<T>. The outer lambda parameter named item
            // is the risk row, and the inner one named row is actually the RenderTreeBuilder for
            // that cell.
            builder.AddComponentParameter(8, "ActionsTemplate", (RenderFragment<CoverageRiskModels>)(item => row => RenderRowActions(row, item)));
            builder.CloseComponent();
        }
        builder.CloseElement();

        // Rendered even while loading, so the modal element with id coverageRiskFormModal always
        // exists for ShowModalAsync and HideModalAsync to find.
        RenderFormModal(builder);
    }

    private void RenderToolbarActions(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "button");
        builder.AddAttribute(1, "class", "btn btn-primary shadow-sm rounded-3");
        // OpenCreateModal takes no event args. EventCallback.Factory adapts it to the
        // MouseEventArgs signature the onclick attribute expects.
        builder.AddAttribute(2, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OpenCreateModal));
        builder.AddAttribute(3, "title", "Tambah Risiko");
        builder.AddMarkupContent(4, "<i class=\"fas fa-plus\"></i>");
        builder.CloseElement();
        builder.AddMarkupContent(5, " ");

        builder.OpenElement(6, "button");
        builder.AddAttribute(7, "class", "btn btn-success shadow-sm rounded-3");
        builder.AddAttribute(8, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OpenUploadModal));
        builder.AddAttribute(9, "title", "Upload Excel");
        builder.AddMarkupContent(10, "<i class=\"fas fa-upload\"></i>");
        builder.CloseElement();

        // This button is added only while something is selected. Its label reads like "(3)" for
        // three selected rows.
        if (selectedRisks.Any())
        {
            builder.OpenElement(11, "button");
            builder.AddAttribute(12, "class", "btn btn-danger shadow-sm rounded-3");
            builder.AddAttribute(13, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ConfirmBulkDelete));
            builder.AddAttribute(14, "title", "Hapus Massal");
            builder.AddMarkupContent(15, "<i class=\"fas fa-trash-alt\"></i> (");
            // AddContent writes the count as text, separate from the markup segments around it.
            builder.AddContent(16, selectedRisks.Count);
            builder.AddMarkupContent(17, ")");
            builder.CloseElement();
        }
    }

    private void RenderColumns(RenderTreeBuilder builder)
    {
        // Each column is a TableColumn child of TableCapsule, and each cell template receives the
        // row item. The columns appear in the order they are added here.
        AddColumn(builder, "KODE RISIKO", item => cell =>
        {
            cell.OpenElement(0, "code");
            cell.AddAttribute(1, "class", "text-primary bg-light px-2 py-1 rounded fw-bold");
            cell.AddContent(2, item.risk_code);
            cell.CloseElement();
        });

        AddColumn(builder, "NAMA RISIKO", item => cell =>
        {
            cell.OpenElement(0, "span");
            cell.AddAttribute(1, "class", "fw-semibold");
            cell.AddContent(2, item.risk_name);
            cell.CloseElement();
        });

        AddColumn(builder, "FAKTOR RISIKO", item => cell =>
        {
            cell.OpenElement(0, "span");
            cell.AddAttribute(1, "class", "font-monospace text-dark");
            // "N4" always shows four decimals, with group separators from the current culture. For
            // example, 1.5 becomes "1.5000" and 1234.5 becomes "1,234.5000" under an English
            // culture.
            cell.AddContent(2, item.risk_factor.ToString("N4"));
            cell.CloseElement();
        });

        AddColumn(builder, "DESKRIPSI", item => cell =>
        {
            cell.OpenElement(0, "span");
            cell.AddAttribute(1, "class", "text-muted small");
            // Empty or null descriptions show as "-" so the cell is never blank.
            cell.AddContent(2, string.IsNullOrEmpty(item.description) ? "-" : item.description);
            cell.CloseElement();
        });

        AddColumn(builder, "DIPERBARUI PADA", item => cell =>
        {
            cell.OpenElement(0, "div");
            cell.AddAttribute(1, "class", "small");
            // Renders the timestamp as two-digit day, abbreviated month name, four-digit year and
            // 24-hour time, with the month name taken from the current culture.
            cell.AddContent(2, item.updated_at.ToString("dd MMM yyyy HH:mm"));
            cell.CloseElement();
            cell.OpenElement(3, "div");
            cell.AddAttribute(4, "class", "small text-muted");
            cell.AddContent(5, "oleh ");
            cell.AddContent(6, item.updated_by);
            cell.CloseElement();
        });

        AddColumn(builder, "STATUS", item => cell =>
        {
            cell.OpenElement(0, "span");
            // Both the background and text colours follow is_active. An active row gets "badge
            // bg-success bg-opacity-10 text-success rounded-pill px-3 py-2".
            cell.AddAttribute(1, "class", "badge " + (item.is_active ? "bg-success" : "bg-danger") + " bg-opacity-10 text-" + (item.is_active ? "success" : "danger") + " rounded-pill px-3 py-2");
            cell.AddContent(2, item.is_active ? "ACTIVE" : "INACTIVE");
            cell.CloseElement();
        });
    }

    /// <summary>
    /// Adds one column per call, passing only its header text and cell template. All the cell
    /// content comes from the template.
    /// </summary>
    private static void AddColumn(RenderTreeBuilder builder, string title, RenderFragment<CoverageRiskModels> cellTemplate)
    {
        builder.OpenComponent<TableColumn<CoverageRiskModels>>(0);
        builder.AddComponentParameter(1, "Title", title);
        builder.AddComponentParameter(2, "CellTemplate", cellTemplate);
        builder.CloseComponent();
    }

    private void RenderRowActions(RenderTreeBuilder builder, CoverageRiskModels item)
    {
        builder.OpenElement(0, "button");
        builder.AddAttribute(1, "class", "btn btn-sm btn-light border text-warning");
        builder.AddAttribute(2, "title", "Edit");
        // The lambda captures this row's item, so each button opens its own row. OpenEditModal
        // copies the item instead of binding to it.
        builder.AddAttribute(3, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OpenEditModal(item)));
        builder.AddMarkupContent(4, "<i class=\"fas fa-pencil-alt\"></i>");
        builder.CloseElement();
        builder.AddMarkupContent(5, " ");

        builder.OpenElement(6, "button");
        builder.AddAttribute(7, "class", "btn btn-sm btn-light border text-danger");
        builder.AddAttribute(8, "title", "Ubah Status");
        builder.AddAttribute(9, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ConfirmToggleStatus(item)));
        builder.OpenElement(10, "i");
        // The icon shows the action, not the current state: fa-ban for an active risk, which will
        // be deactivated, and fa-check for an inactive one.
        builder.AddAttribute(11, "class", "fas " + (item.is_active ? "fa-ban" : "fa-check"));
        builder.CloseElement();
        builder.CloseElement();
    }

    private void RenderFormModal(RenderTreeBuilder builder)
    {
        // Sequence numbers start at 100 so they stay clear of the 0–8 that BuildRenderTree uses on
        // the same builder.
        builder.OpenElement(100, "div");
        builder.AddAttribute(101, "class", "modal fade");
        builder.AddAttribute(102, "id", "coverageRiskFormModal");
        // The tabindex and aria-hidden values follow Bootstrap's modal markup, which the show and
        // hide calls toggle through its JavaScript.
        builder.AddAttribute(103, "tabindex", "-1");
        builder.AddAttribute(104, "aria-hidden", "true");
        builder.OpenElement(105, "div");
        builder.AddAttribute(106, "class", "modal-dialog modal-dialog-centered modal-lg");
        builder.OpenElement(107, "div");
        builder.AddAttribute(108, "class", "modal-content border-0 shadow-lg");
        builder.AddAttribute(109, "style", "border-radius: 16px;");

        builder.OpenElement(110, "div");
        builder.AddAttribute(111, "class", "modal-header bg-theme text-white px-4 py-3");
        builder.OpenElement(112, "div");
        builder.OpenElement(113, "h5");
        builder.AddAttribute(114, "class", "modal-title fw-bold mb-0");
        builder.AddContent(115, modalTitle);
        builder.CloseElement();
        builder.AddMarkupContent(116, "<small class=\"text-white text-opacity-75\">Konfigurasi parameter risiko untuk coverage ini.</small>");
        builder.CloseElement();
        // This close button, like the footer's "Batal", hides the modal through Bootstrap's
        // data-bs-dismiss without calling SaveRisk. Whatever was typed into currentRisk is dropped
        // at the next open.
        builder.AddMarkupContent(117, "<button type=\"button\" class=\"btn-close btn-close-white\" data-bs-dismiss=\"modal\"></button>");
        builder.CloseElement();

        builder.OpenComponent<EditForm>(118);
        // EditForm builds its EditContext from this model. The open handlers swap currentRisk
        // before showing the modal, so the form follows the new instance on the next render.
        builder.AddComponentParameter(119, "Model", currentRisk);
        // SaveRisk runs only after validation succeeds. Invalid input leaves the messages from
        // AddValidationMessage on screen instead.
        builder.AddComponentParameter(120, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, SaveRisk));
        // The EditContext argument is ignored. The validator and inputs inside get the context
        // from EditForm as a cascading value.
        builder.AddComponentParameter(121, "ChildContent", (RenderFragment<EditContext>)(_ => RenderFormBody));
        builder.CloseComponent();

        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }

    private void RenderFormBody(RenderTreeBuilder builder)
    {
        // Hooks DataAnnotations attributes on the model into the cascading EditContext. Without
        // it, OnValidSubmit would fire with no attribute checks.
        builder.OpenComponent<DataAnnotationsValidator>(0);
        builder.CloseComponent();

        builder.OpenElement(1, "div");
        builder.AddAttribute(2, "class", "modal-body p-4");
        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "row g-3");

        // Coverage terikat
        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "col-md-12");
        builder.AddMarkupContent(7, FormLabel("Coverage Terikat"));
        builder.OpenElement(8, "input");
        builder.AddAttribute(9, "type", "text");
        builder.AddAttribute(10, "class", "form-control bg-light");
        // Read-only display of the parent as "name (code)", for example "Life (LF)". A null
        // coverage gives " ()".
        builder.AddAttribute(11, "value", currentCoverage?.coverage_name + " (" + currentCoverage?.coverage_code + ")");
        // Attributes added with only a name become boolean HTML attributes, so the field cannot be
        // edited.
        builder.AddAttribute(12, "disabled");
        builder.AddAttribute(13, "readonly");
        builder.CloseElement();
        builder.CloseElement();

        // Kode risiko
        builder.OpenElement(20, "div");
        builder.AddAttribute(21, "class", "col-md-6");
        builder.AddMarkupContent(22, FormLabel("Kode Risiko"));
        builder.OpenComponent<InputText>(23);
        // The class and placeholder go through the input's unmatched-attribute capture and land on
        // the rendered element.
        builder.AddComponentParameter(24, "class", "form-control text-uppercase");
        builder.AddComponentParameter(25, "placeholder", "Contoh: NAT_DEATH");
        builder.AddComponentParameter(26, "Value", currentRisk.risk_code);
        // Value, ValueChanged and ValueExpression together give a two-way binding. InputBase
        // throws at render if ValueExpression is missing, and uses it to find the field for
        // validation messages.
        builder.AddComponentParameter(27, "ValueChanged", EventCallback.Factory.Create<string>(this, value => currentRisk.risk_code = value));
        builder.AddComponentParameter(28, "ValueExpression", (Expression<Func<string>>)(() => currentRisk.risk_code));
        builder.CloseComponent();
        // The expression must point at the same field as ValueExpression, or the message never
        // matches the input's errors.
        AddValidationMessage(builder, () => currentRisk.risk_code);
        builder.CloseElement();

        // Nama risiko
        builder.OpenElement(30, "div");
        builder.AddAttribute(31, "class", "col-md-6");
        builder.AddMarkupContent(32, FormLabel("Nama Risiko"));
        builder.OpenComponent<InputText>(33);
        builder.AddComponentParameter(34, "class", "form-control");
        builder.AddComponentParameter(35, "placeholder", "Contoh: Meninggal Alami");
        builder.AddComponentParameter(36, "Value", currentRisk.risk_name);
        builder.AddComponentParameter(37, "ValueChanged", EventCallback.Factory.Create<string>(this, value => currentRisk.risk_name = value));
        builder.AddComponentParameter(38, "ValueExpression", (Expression<Func<string>>)(() => currentRisk.risk_name));
        builder.CloseComponent();
        AddValidationMessage(builder, () => currentRisk.risk_name);
        builder.CloseElement();

        // Faktor risiko
        builder.OpenElement(40, "div");
        builder.AddAttribute(41, "class", "col-md-6");
        builder.AddMarkupContent(42, FormLabel("Faktor Risiko (Risk Factor)"));
        // InputNumber<decimal> parses the typed text back into decimal. Text that cannot be parsed
        // adds a parse error to the EditContext instead of updating risk_factor.
        builder.OpenComponent<InputNumber<decimal>>(43);
        builder.AddComponentParameter(44, "class", "form-control");
        // The browser's spinner arrows move by 0.0001, which matches the four decimals shown in
        // the table.
        builder.AddComponentParameter(45, "step", "0.0001");
        builder.AddComponentParameter(46, "Value", currentRisk.risk_factor);
        builder.AddComponentParameter(47, "ValueChanged", EventCallback.Factory.Create<decimal>(this, value => currentRisk.risk_factor = value));
        builder.AddComponentParameter(48, "ValueExpression", (Expression<Func<decimal>>)(() => currentRisk.risk_factor));
        builder.CloseComponent();
        AddValidationMessage(builder, () => currentRisk.risk_factor);
        builder.CloseElement();

        // Status
        builder.OpenElement(50, "div");
        builder.AddAttribute(51, "class", "col-md-6");
        builder.AddMarkupContent(52, FormLabel("Status"));
        // InputSelect<bool> parses the option values "true" and "false" into a bool. No validation
        // message is rendered for this field.
        builder.OpenComponent<InputSelect<bool>>(53);
        builder.AddComponentParameter(54, "class", "form-select");
        builder.AddComponentParameter(55, "Value", currentRisk.is_active);
        builder.AddComponentParameter(56, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => currentRisk.is_active = value));
        builder.AddComponentParameter(57, "ValueExpression", (Expression<Func<bool>>)(() => currentRisk.is_active));
        builder.AddComponentParameter(58, "ChildContent", (RenderFragment)(options =>
        {
            // Both options are fixed markup, so only the two states true and false can be chosen.
            options.AddMarkupContent(0, "<option value=\"true\">ACTIVE</option><option value=\"false\">INACTIVE</option>");
        }));
        builder.CloseComponent();
        builder.CloseElement();

        // Deskripsi
        builder.OpenElement(60, "div");
        builder.AddAttribute(61, "class", "col-12");
        builder.AddMarkupContent(62, FormLabel("Deskripsi (Opsional)"));
        // Optional field with no validation message. An empty value shows as "-" in the table.
        builder.OpenComponent<InputTextArea>(63);
        builder.AddComponentParameter(64, "class", "form-control");
        builder.AddComponentParameter(65, "rows", "2");
        builder.AddComponentParameter(66, "placeholder", "Catatan tambahan aturan risiko...");
        builder.AddComponentParameter(67, "Value", currentRisk.description);
        builder.AddComponentParameter(68, "ValueChanged", EventCallback.Factory.Create<string>(this, value => currentRisk.description = value));
        builder.AddComponentParameter(69, "ValueExpression", (Expression<Func<string>>)(() => currentRisk.description));
        builder.CloseComponent();
        builder.CloseElement();

        builder.CloseElement();
        builder.CloseElement();

        // The submit button sits inside EditForm's form element, so pressing it starts validation
        // and then SaveRisk.
        builder.AddMarkupContent(70,
            "<div class=\"modal-footer bg-light px-4 py-3\">" +
            "<button type=\"button\" class=\"btn btn-light\" data-bs-dismiss=\"modal\">Batal</button> " +
            "<button type=\"submit\" class=\"btn btn-theme px-4\">Simpan</button>" +
            "</div>");
    }

    /// <summary>
    /// Returns raw label markup for AddMarkupContent. The callers in this file pass only fixed
    /// text.
    /// </summary>
    private static string FormLabel(string text) =>
        $"<label class=\"form-label fw-semibold small text-secondary\">{text}</label>";

    /// <summary>
    /// Generic so that ValidationMessage&lt;TValue&gt; matches the field's own type, string or
    /// decimal. The div sets the red small text styling for the messages.
    /// </summary>
    private static void AddValidationMessage<TValue>(RenderTreeBuilder builder, Expression<Func<TValue>> field)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "text-danger small");
        builder.OpenComponent<ValidationMessage<TValue>>(2);
        builder.AddComponentParameter(3, "For", field);
        builder.CloseComponent();
        builder.CloseElement();
    }
}
