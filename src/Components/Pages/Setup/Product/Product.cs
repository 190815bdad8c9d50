/*
 * Renders, in code rather than markup, a product administration page that lists products in a
 * searchable, selectable table and edits one product at a time in a modal form. On first load, and
 * again after every successful change, LoadDataAsync fetches the products and the partner and
 * coverage lookup lists. The toolbar and row buttons either open the modal or call the status
 * toggle service. Opening the modal always puts a new ProductModels object in currentProduct, and
 * isEditMode records whether saving it calls update or create. The selection list that the table
 * reports drives the bulk action, which toggles each still-active selected product and then
 * reloads the data.
 */
using System.Linq.Expressions;
using CreditLife.Components.Layout;
using CreditLife.Components.Shared;
using CreditLife.Models.Partner;
using CreditLife.Models.Setup.Product;
using CreditLife.Services.Partner;
using CreditLife.Services.Setup.Product;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.EntityFrameworkCore;
using CreditLife.Helpers;

namespace CreditLife.Components.Pages.Setup.Product;

/// <summary>
/// Layout, route and render mode are set by attributes. The render mode comes from the nested
/// attribute class at the bottom of the file, which selects interactive server rendering, so the
/// event handlers below run on the server.
/// </summary>
[Microsoft.AspNetCore.Components.Layout(typeof(MainLayout))]
[Route("/creditlife/setup/product/engine")]
[Product.InteractiveServerRenderModeAttribute]
public class Product : ComponentBase
{
    /// <summary>
    /// Rows shown by the table, passed in as its Items. LoadDataAsync swaps in a new list on each
    /// successful fetch and leaves it as it is on failure.
    /// </summary>
    private List<ProductModels> allProducts = new();
    /// <summary>
    /// Rows reported by the table's selection callback. ConfirmBulkDelete acts on this list, and
    /// the toolbar shows the bulk button only while it has entries.
    /// </summary>
    private List<ProductModels> selectedProducts = new();

    private List<TypeOfCoverModels> allTocs = new();
    /// <summary>
    /// Source of the options in the Coverage select.
    /// </summary>
    private List<CoverageModels> allCoverages = new();
    /// <summary>
    /// Source of the options in the Partner select.
    /// </summary>
    private List<PartnerModels> allPartners = new();
    /// <summary>
    /// Model bound to the modal's EditForm. Both open methods assign a new instance, so typing in
    /// the form never changes a row object held in allProducts until a save and reload replace the
    /// list.
    /// </summary>
    private ProductModels currentProduct = new();
    /// <summary>
    /// Chooses update or create in SaveProduct, sets the modal title, and disables the product code
    /// input while editing.
    /// </summary>
    private bool isEditMode = false;
    
    [Inject]
    private UiHelperService UI { get; set; } = default!;
    [Inject]
    private CoverageServices CoverageService { get; set; } = null!;
    [Inject] private PartnerServices PartnerService { get; set; } = null!;
    [Inject]
    private TypeOfCoverServices TOCService { get; set; } = null!;
    [Inject] 
    private ProductServices ProductService { get; set; } = null!;

    /// <summary>
    /// Sequence numbers are fixed literals because Blazor's diffing matches frames by sequence.
    /// They must stay constant for each position and increase through the method, so new frames
    /// need new numbers rather than renumbered old ones.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddContent(0, "Claps - Product Management")));
        builder.CloseComponent();

        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "container-fluid px-lg-4 py-4");
        builder.AddMarkupContent(4, "<div class=\"d-flex flex-column flex-lg-row justify-content-lg-between align-items-lg-center mb-4 gap-3\"><h3 class=\"fw-bold\">Product Management</h3> <p class=\"text-muted mb-0\">Kelola master data produk asuransi.</p></div>");
        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "d-block border rounded-3 shadow-sm mb-3");
        // The generic table gets its data, selection callback, search predicate and three
        // templates. The templates are passed as method groups, so they read the page's fields
        // each time the table renders them.
        builder.OpenComponent<TableCapsule<ProductModels>>(7);
        builder.AddComponentParameter(8, "Items", allProducts);
        // Selection is kept in selectedProducts, and the bulk-delete button with its count is shown
        // only while that list is non-empty.
        builder.AddComponentParameter(9, "SelectedItemsChanged", EventCallback.Factory.Create<List<ProductModels>>(this, OnSelectionChanged));
        // The table calls this predicate with each row and the current search text.
        builder.AddComponentParameter(10, "FilterFunction", new Func<ProductModels, string, bool>(SearchFilter));
        builder.AddAttribute(11, "ToolbarActions", (RenderFragment)RenderToolbarActions);
        builder.AddAttribute(12, "ChildContent", (RenderFragment)RenderColumns);
        builder.AddAttribute(13, "ActionsTemplate", (RenderFragment<ProductModels>)RenderRowActions);
        builder.CloseComponent();
        builder.CloseElement();
        builder.CloseElement();

        // The modal markup stays in the DOM all the time. The open and save methods show and hide
        // it through the UI service using the productModal id given here, so the id and the
        // "#productModal" selectors must match.
        builder.OpenElement(14, "div");
        builder.AddAttribute(15, "class", "modal fade");
        builder.AddAttribute(16, "id", "productModal");
        builder.AddAttribute(17, "tabindex", "-1");
        builder.AddAttribute(18, "aria-hidden", "true");
        builder.OpenElement(19, "div");
        builder.AddAttribute(20, "class", "modal-dialog modal-lg");
        builder.OpenElement(21, "div");
        builder.AddAttribute(22, "class", "modal-content");
        builder.OpenElement(23, "div");
        builder.AddAttribute(24, "class", "modal-header");
        builder.OpenElement(25, "h5");
        builder.AddAttribute(26, "class", "modal-title");
        builder.AddContent(27, isEditMode ? "Edit Product" : "New Product");
        builder.CloseElement();
        builder.AddMarkupContent(28, "<button type=\"button\" class=\"btn-close\" data-bs-dismiss=\"modal\"></button>");
        builder.CloseElement();
        // OnValidSubmit calls SaveProduct only after validation passes. The validator component
        // sits inside RenderFormBody, so the data annotation attributes on ProductModels decide
        // what counts as valid.
        builder.OpenComponent<EditForm>(29);
        builder.AddComponentParameter(30, "Model", currentProduct);
        builder.AddComponentParameter(31, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, SaveProduct));
        builder.AddAttribute(32, "ChildContent", (RenderFragment<EditContext>)RenderFormBody);
        builder.CloseComponent();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }

    private void RenderToolbarActions(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "button");
        builder.AddAttribute(1, "class", "btn btn-primary shadow-sm");
        builder.AddAttribute(2, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OpenCreateModal));
        builder.AddMarkupContent(3, "<i class=\"fas fa-plus\"></i>");
        builder.CloseElement();

        // The bulk-delete button uses sequences 4 to 9, separate from the always-present create
        // button, so the diff handles its appearing and disappearing cleanly.
        if (selectedProducts.Any())
        {
            builder.OpenElement(4, "button");
            builder.AddAttribute(5, "class", "btn btn-danger shadow-sm rounded-3");
            builder.AddAttribute(6, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ConfirmBulkDelete));
            builder.AddMarkupContent(7, "<i class=\"fas fa-trash-alt\"></i> (");
            builder.AddContent(8, selectedProducts.Count);
            builder.AddMarkupContent(9, ")");
            builder.CloseElement();
        }
    }

    private void RenderColumns(RenderTreeBuilder builder)
    {
        // Each column goes through AddColumn with its own outer sequence, and every cell template
        // is a function from the row to a fragment.
        AddColumn(builder, 0, "CODE", item => cell =>
        {
            cell.OpenElement(0, "code");
            cell.AddAttribute(1, "class", "text-primary");
            cell.AddContent(2, item.product_code);
            cell.CloseElement();
        });
        AddColumn(builder, 1, "NAME", item => cell => cell.AddContent(0, item.product_name));
        // The null-conditional gives an empty cell when the Coverage navigation is not loaded or
        // not set.
        AddColumn(builder, 2, "COVERAGE", item => cell => cell.AddContent(0, item.Coverage?.coverage_name));
        AddColumn(builder, 3, "STATUS", item => cell =>
        {
            cell.OpenElement(0, "span");
            cell.AddAttribute(1, "class", "badge " + (item.is_active ? "bg-success" : "bg-danger"));
            cell.AddContent(2, item.is_active ? "ACTIVE" : "INACTIVE");
            cell.CloseElement();
        });
        // The value is written with its default ToString formatting, because no format is given
        // here.
        AddColumn(builder, 4, "CREATED", item => cell => cell.AddContent(0, item.created_at));
    }

    /// <summary>
    /// OpenRegion opens a separate sequence space for each column. The inner numbers 0 to 2 can
    /// then repeat across calls, and the outer sequence alone tells the columns apart.
    /// </summary>
    private static void AddColumn(RenderTreeBuilder builder, int sequence, string title, RenderFragment<ProductModels> cellTemplate)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<TableColumn<ProductModels>>(0);
        builder.AddComponentParameter(1, "Title", title);
        builder.AddAttribute(2, "CellTemplate", cellTemplate);
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Each row gets an edit button, which opens a copy of the row, and a status button. The status
    /// button's colour and icon follow is_active: an active row shows a red trash icon and an
    /// inactive row a green undo icon. Both click once to call ToggleStatus.
    /// </summary>
    private RenderFragment RenderRowActions(ProductModels item) => builder =>
    {
        builder.OpenElement(0, "button");
        builder.AddAttribute(1, "class", "btn btn-sm btn-outline-warning");
        builder.AddAttribute(2, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OpenEditModal(item)));
        builder.AddMarkupContent(3, "<i class=\"fas fa-edit\"></i>");
        builder.CloseElement();
        builder.AddContent(4, " ");
        builder.OpenElement(5, "button");
        builder.AddAttribute(6, "class", "btn btn-sm " + (item.is_active ? "btn-outline-danger" : "btn-outline-success"));
        builder.AddAttribute(7, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ToggleStatus(item)));
        builder.OpenElement(8, "i");
        builder.AddAttribute(9, "class", "fas " + (item.is_active ? "fa-trash" : "fa-undo"));
        builder.CloseElement();
        builder.CloseElement();
    };

    /// <summary>
    /// Runs on every render of the form and reads currentProduct's fields at that moment. The
    /// EditContext argument is not used. The validator is added first so that annotations on the
    /// model drive the ValidationMessage components added below.
    /// </summary>
    private RenderFragment RenderFormBody(EditContext context) => body =>
    {
        body.OpenComponent<DataAnnotationsValidator>(0);
        body.CloseComponent();
        body.OpenElement(1, "div");
        body.AddAttribute(2, "class", "modal-body");
        body.OpenElement(3, "div");
        body.AddAttribute(4, "class", "row g-3");

        // Passing isEditMode always sets the disabled parameter, to true or false, so the code can
        // be typed for a new product but not changed on an existing one.
        AddField(body, 5, "col-md-6", "Product Code",
            BoundInput<InputText, string>(currentProduct.product_code, v => currentProduct.product_code = v, () => currentProduct.product_code, "form-control", disabled: isEditMode),
            () => currentProduct.product_code);
        AddField(body, 6, "col-md-6", "Product Name",
            BoundInput<InputText, string>(currentProduct.product_name, v => currentProduct.product_name = v, () => currentProduct.product_name, "form-control"),
            () => currentProduct.product_name);
        // TValue is given explicitly because a null validation expression gives nothing to infer
        // it from. No validation message is rendered for the description.
        AddField<string>(body, 7, "col-md-12", "Product Description",
            BoundInput<InputTextArea, string>(currentProduct.description, v => currentProduct.description = v, () => currentProduct.description, "form-control"),
            null);

        // The placeholder option has value 0, the int default. A new product therefore shows the
        // placeholder selected until a partner is picked.
        AddField(body, 8, "col-md-4", "Partner",
            BoundInput<InputSelect<int>, int>(currentProduct.partner_id, v => currentProduct.partner_id = v, () => currentProduct.partner_id, "form-select",
                options: options =>
                {
                    options.AddMarkupContent(0, "<option value=\"0\">-- Select Partner --</option>");
                    foreach (var partner in allPartners)
                    {
                        options.OpenElement(1, "option");
                        options.AddAttribute(2, "value", partner.partner_id);
                        options.AddContent(3, partner.partner_name);
                        options.CloseElement();
                    }
                }),
            () => currentProduct.partner_id);
        // Uses the same pattern as the partner select, with the coverage list as options and 0 as
        // the unselected value.
        AddField(body, 9, "col-md-4", "Coverage",
            BoundInput<InputSelect<int>, int>(currentProduct.coverage_id, v => currentProduct.coverage_id = v, () => currentProduct.coverage_id, "form-select",
                options: options =>
                {
                    options.AddMarkupContent(0, "<option value=\"0\">-- Select Coverage --</option>");
                    foreach (var coverage in allCoverages)
                    {
                        options.OpenElement(1, "option");
                        options.AddAttribute(2, "value", coverage.coverage_id);
                        options.AddContent(3, coverage.coverage_name);
                        options.CloseElement();
                    }
                }),
            () => currentProduct.coverage_id);

        // Offers only two fixed currency codes instead of a list loaded from a service.
        AddField(body, 10, "col-md-3", "Currency",
            BoundInput<InputSelect<string>, string>(currentProduct.currency, v => currentProduct.currency = v, () => currentProduct.currency, "form-select",
                options: options =>
                {
                    options.AddMarkupContent(0, "<option value=\"IDR\">IDR</option>");
                    options.AddMarkupContent(1, "<option value=\"USD\">USD</option>");
                }),
            () => currentProduct.currency);
        // Min and max sum insured are separate decimal inputs. This form does not compare them
        // with each other.
        AddField(body, 11, "col-md-3", "Min Sum Insured",
            BoundInput<InputNumber<decimal>, decimal>(currentProduct.min_sum_insured, v => currentProduct.min_sum_insured = v, () => currentProduct.min_sum_insured, "form-control"),
            () => currentProduct.min_sum_insured);
        AddField(body, 12, "col-md-3", "Max Sum Insured",
            BoundInput<InputNumber<decimal>, decimal>(currentProduct.max_sum_insured, v => currentProduct.max_sum_insured = v, () => currentProduct.max_sum_insured, "form-control"),
            () => currentProduct.max_sum_insured);
        AddField(body, 13, "col-md-3", "Max Tenor (Month)",
            BoundInput<InputNumber<int>, int>(currentProduct.max_tenor_month, v => currentProduct.max_tenor_month = v, () => currentProduct.max_tenor_month, "form-control"),
            () => currentProduct.max_tenor_month);

        AddField(body, 14, "col-md-4", "Min Age",
            BoundInput<InputNumber<int>, int>(currentProduct.min_age, v => currentProduct.min_age = v, () => currentProduct.min_age, "form-control"),
            () => currentProduct.min_age);
        AddField(body, 15, "col-md-4", "Max Age",
            BoundInput<InputNumber<int>, int>(currentProduct.max_age, v => currentProduct.max_age = v, () => currentProduct.max_age, "form-control"),
            () => currentProduct.max_age);
        AddField(body, 16, "col-md-4", "Max Age Expiry",
            BoundInput<InputNumber<int>, int>(currentProduct.max_age_expiry, v => currentProduct.max_age_expiry = v, () => currentProduct.max_age_expiry, "form-control"),
            () => currentProduct.max_age_expiry);

        // The effective date is a non-nullable DateTime and is set to today for a new product. The
        // expired date is nullable, so it can stay empty.
        AddField(body, 17, "col-md-6", "Effective Date",
            BoundInput<InputDate<DateTime>, DateTime>(currentProduct.effective_date, v => currentProduct.effective_date = v, () => currentProduct.effective_date, "form-control"),
            () => currentProduct.effective_date);
        AddField(body, 18, "col-md-6", "Expired Date",
            BoundInput<InputDate<DateTime?>, DateTime?>(currentProduct.expired_date, v => currentProduct.expired_date = v, () => currentProduct.expired_date, "form-control"),
            () => currentProduct.expired_date);

        // The active switch is wired by hand with the same Value, ValueChanged and ValueExpression
        // triple that BoundInput produces, plus a label that flips with the current value.
        body.OpenElement(19, "div");
        body.AddAttribute(20, "class", "col-12");
        body.OpenElement(21, "div");
        body.AddAttribute(22, "class", "form-check form-switch");
        body.OpenComponent<InputCheckbox>(23);
        body.AddComponentParameter(24, "class", "form-check-input");
        body.AddComponentParameter(25, "id", "activeStatus");
        body.AddComponentParameter(26, "Value", currentProduct.is_active);
        body.AddComponentParameter(27, "ValueChanged", EventCallback.Factory.Create<bool>(this, v => currentProduct.is_active = v));
        body.AddComponentParameter(28, "ValueExpression", (Expression<Func<bool>>)(() => currentProduct.is_active));
        body.CloseComponent();
        body.OpenElement(29, "label");
        body.AddAttribute(30, "class", "form-check-label fw-bold");
        body.AddAttribute(31, "for", "activeStatus");
        body.AddContent(32, currentProduct.is_active ? "Partner is Active" : "Partner is Inactive");
        body.CloseElement();
        body.CloseElement();
        body.OpenElement(33, "div");
        body.AddAttribute(34, "class", "text-danger small");
        body.OpenComponent<ValidationMessage<bool>>(35);
        body.AddComponentParameter(36, "For", (Expression<Func<bool>>)(() => currentProduct.is_active));
        body.CloseComponent();
        body.CloseElement();
        body.CloseElement();

        body.CloseElement();
        body.CloseElement();
        // The Close button only dismisses the modal and leaves currentProduct as typed. The submit
        // button goes through EditForm validation before SaveProduct runs.
        body.AddMarkupContent(37, "<div class=\"modal-footer\"><button type=\"button\" class=\"btn btn-secondary\" data-bs-dismiss=\"modal\">Close</button> <button type=\"submit\" class=\"btn btn-primary\">Save Changes</button></div>");
    };

    /// <summary>
    /// Wraps one input in a column div with a label. The label is inserted as raw markup, so it
    /// must be a literal string like the ones passed here. A ValidationMessage is added only when
    /// an expression is supplied, and its generic type must match the field's type.
    /// </summary>
    private static void AddField<TValue>(RenderTreeBuilder builder, int sequence, string columnClass, string label, RenderFragment input, Expression<Func<TValue>>? validationFor)
    {
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", columnClass);
        builder.AddMarkupContent(2, $"<label class=\"form-label\">{label}</label>");
        builder.AddContent(3, input);
        if (validationFor != null)
        {
            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "text-danger small");
            builder.OpenComponent<ValidationMessage<TValue>>(6);
            builder.AddComponentParameter(7, "For", validationFor);
            builder.CloseComponent();
            builder.CloseElement();
        }
        builder.CloseElement();
        builder.CloseRegion();
    }

    private RenderFragment BoundInput<TComponent, TValue>(
        TValue value,
        Action<TValue> setter,
        Expression<Func<TValue>> valueExpression,
        string cssClass,
        RenderFragment? options = null,
        bool? disabled = null)
        where TComponent : InputBase<TValue>
    {
        return builder =>
        {
            builder.OpenComponent<TComponent>(0);
            builder.AddComponentParameter(1, "class", cssClass);
            // The disabled parameter is added only when a value is supplied. Skipping sequence 2
            // or 6 still leaves the numbers increasing.
            if (disabled.HasValue)
            {
                builder.AddComponentParameter(2, "disabled", disabled.Value);
            }
            builder.AddComponentParameter(3, "Value", value);
            // Because the callback is created with this page as receiver, the page re-renders
            // after the setter runs, so labels that depend on the value update.
            builder.AddComponentParameter(4, "ValueChanged", EventCallback.Factory.Create(this, setter));
            builder.AddComponentParameter(5, "ValueExpression", valueExpression);
            if (options != null)
            {
                builder.AddComponentParameter(6, "ChildContent", options);
            }
            builder.CloseComponent();
        };
    }

    /// <summary>
    /// Loads once when the component is first initialised. Later reloads happen only after a
    /// successful save, a toggle or a confirmed bulk action.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        await LoadDataAsync();
    }

    /// <summary>
    /// Stores the table's current selection. The callback's re-render then shows or hides the bulk
    /// button with the new count.
    /// </summary>
    private void OnSelectionChanged(List<ProductModels> items)
    {
        selectedProducts = items;
    }

    /// <summary>
    /// The four service calls are awaited one after another. An exception from any of them
    /// propagates to the caller and skips the loads after it.
    /// </summary>
    private async Task LoadDataAsync()
    {
        var result = await ProductService.GetAllProductsAsync();
        // On failure the previous allProducts list is kept and the error is shown. The lookup
        // lists below still reload either way.
        if (result.IsSuccess)
        {
            allProducts = result.Data ?? new List<ProductModels>();
        }
        else
        {
            await UI.ShowErrorAsync("Error", result.Message);
        }
        
        allTocs = await TOCService.GetAllTOCAsync(false);
        allCoverages = await CoverageService.GetAllCoverageAsync(false);
        allPartners = await PartnerService.GetAllPartnersAsync();
    }
    
    /// <summary>
    /// Matches case-insensitively on a substring of the name or the code. For example, the search
    /// "abc" matches the code "ABC-01". An empty search matches every row because Contains("") is
    /// true.
    /// </summary>
    private bool SearchFilter(ProductModels item, string search)
    {
        return item.product_name.Contains(search, StringComparison.OrdinalIgnoreCase) ||
               item.product_code.Contains(search, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Starts a new product as active, with today's date as the effective date. All other fields
    /// keep the model's defaults.
    /// </summary>
    private async Task OpenCreateModal()
    {
        currentProduct = new ProductModels 
        { 
            is_active = true,
            effective_date = DateTime.Today 
        };
        isEditMode = false;
        await UI.ShowModalAsync("#productModal");
    }

    /// <summary>
    /// Copies the row's fields one by one into a new object, so edits stay off the table row. Any
    /// field not listed, including created_at and the Coverage navigation, stays at its default on
    /// the copy. A field added to ProductModels must be added here to survive an update.
    /// </summary>
    private async Task OpenEditModal(ProductModels item)
    {
        currentProduct = new ProductModels
        {
            product_id = item.product_id,
            product_code = item.product_code,
            product_name = item.product_name,
            partner_code = item.partner_code,
            description = item.description,
            coverage_id = item.coverage_id,
            partner_id = item.partner_id,
            min_age = item.min_age,
            max_age = item.max_age,
            max_age_expiry = item.max_age_expiry,
            max_tenor_month = item.max_tenor_month,
            min_sum_insured = item.min_sum_insured,
            max_sum_insured = item.max_sum_insured,
            currency = item.currency,
            effective_date = item.effective_date,
            expired_date = item.expired_date,
            is_active = item.is_active,
        };
        isEditMode = true;
        await UI.ShowModalAsync("#productModal");
    }

    /// <summary>
    /// On success the steps run in order: hide the modal, reload the lists, then show the service
    /// message. On failure the modal stays open with the typed values so the user can correct and
    /// resubmit.
    /// </summary>
    private async Task SaveProduct()
    {
        var result = isEditMode 
            ? await ProductService.UpdateProductAsync(currentProduct) 
            : await ProductService.CreateProductAsync(currentProduct);

        if (result.IsSuccess)
        {
            await UI.HideModalAsync("#productModal");
            await LoadDataAsync();
            await UI.ShowSuccessAsync("Success", result.Message);
        }
        else
        {
            await UI.ShowErrorAsync("Error", result.Message);
        }
        
    }

    /// <summary>
    /// Toggles one row without asking for confirmation. The reload afterwards is what updates that
    /// row's badge and button, since the item passed in is not changed here.
    /// </summary>
    private async Task ToggleStatus(ProductModels item)
    {
        var res = await ProductService.ToggleStatusAsync(item.product_id);
        
        if (res.IsSuccess)
        {
            await LoadDataAsync();
            
            await UI.ShowSuccessAsync("Success", res.Message);
        }
        else
        {
            await UI.ShowErrorAsync("Error", res.Message);
        }
    }
    
    /// <summary>
    /// Asks for confirmation with the selected count. For example, if three rows are selected and
    /// one is already inactive, the loop below makes two service calls.
    /// </summary>
    private async Task ConfirmBulkDelete()
    {
        var confirmed = await UI.ConfirmAsync(
            "Hapus Massal", 
            $"Hapus {selectedProducts.Count} data?",
            "Ya, Lanjutkan",
            true  
        );

        if (confirmed)
        {
            // Bulk delete calls the toggle service once per selected row that is still active, so
            // a row that was already inactive is not turned active again. Failed toggles are
            // reported together instead of the success toast.
            var errors = new List<string>();
            foreach (var product in selectedProducts.Where(x => x.is_active))
            {
                var res = await ProductService.ToggleStatusAsync(product.product_id);
                if (!res.IsSuccess) errors.Add(res.Message);
            }

            // Reloads once after all toggles, whether or not any of them failed, so the table
            // shows the partly applied result.
            await LoadDataAsync();
            
            if (errors.Count == 0)
                await UI.ShowSuccessAsync("Berhasil", $"Data berhasil diproses.");
            else
                await UI.ShowErrorAsync("Gagal", string.Join("; ", errors));
            // Runs only after a confirmed bulk action. Clearing the list hides the bulk button on
            // the next render.
            selectedProducts.Clear(); // Bersihkan seleksi tabel
        }
    }

    /// <summary>
    /// Gives the page-level attribute at the top a fixed interactive server render mode.
    /// </summary>
    private sealed class InteractiveServerRenderModeAttribute : RenderModeAttribute
    {
        public override IComponentRenderMode Mode => RenderMode.InteractiveServer;
    }
}
