/*
 * Displays a branch's partner addresses in a selectable table, with add, edit, single delete and
 * bulk delete. The markup is built by hand in BuildRenderTree and its helpers, and the add/edit
 * form is sent through a SectionContent named "MdlAddress" so it appears wherever a matching
 * SectionOutlet sits. Every operation runs through PartnerAddressServices and then calls
 * LoadDataAsync to re-fetch the list. Opening the form hides "#branchDetailModal" and shows
 * "#addressFormModal"; a successful save swaps them back. The form edits a detached copy in
 * currentAddress, so the table only changes after a save and reload.
 */
using System.Linq.Expressions;
using CreditLife.Common;
using CreditLife.Components.Shared;
using CreditLife.Helpers;
using CreditLife.Models.Partner;
using CreditLife.Services.Partner;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Sections; // Untuk Sections di modal
using Microsoft.AspNetCore.Components.Web;

namespace CreditLife.Components.Pages.Partner
{
    /// <summary>
    /// Every frame carries a hand-picked sequence number, unique within its own builder or region,
    /// so that Blazor's diffing can match frames between renders.
    /// </summary>
    public class PartnerAddresses : ComponentBase
    {
        /// <summary>
        /// Read only in OnInitializedAsync and OpenAddModal, so a later change to this parameter
        /// does not reload the list.
        /// </summary>
        [Parameter] public int CabangId { get; set; }

        [Inject] private UiHelperService UI { get; set; } = default!;
        [Inject] private PartnerAddressServices AddressService { get; set; } = default!;

        /// <summary>
        /// Replaced as a whole by each LoadDataAsync call; it is never null, because failed loads
        /// assign an empty list.
        /// </summary>
        private List<PartnerAddressModels> addresses = new();
        /// <summary>
        /// Set by the table through OnSelectionChanged; while it has items, the toolbar shows the
        /// bulk-delete button with the count.
        /// </summary>
        private List<PartnerAddressModels> selectedAddresses = new();
        /// <summary>
        /// The EditForm model. Replacing this object gives the form a new model, so stale field
        /// state from a previous open is not carried over.
        /// </summary>
        private PartnerAddressModels currentAddress = new();
        private bool isLoading = true;
        /// <summary>
        /// Overwritten by OpenAddModal and OpenEditModal before the modal is shown, so this initial
        /// text is never displayed by the shown flows.
        /// </summary>
        private string modalTitle = "Add Address";

        // --- LAYOUT ---

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "card border-0 rounded-3 shadow-sm");
            // The whole table is swapped for a spinner while loading, so any selection inside the
            // table is not kept across a reload.
            if (isLoading)
            {
                builder.AddMarkupContent(2, "<div class=\"text-center py-3\"><div class=\"spinner-border spinner-border-sm text-theme\"></div></div>");
            }
            else
            {
                builder.OpenComponent<TableCapsule<PartnerAddressModels>>(3);
                builder.AddComponentParameter(4, "Items", addresses);
                // Each selection change is passed back as a list so the toolbar can decide whether
                // to offer bulk delete.
                builder.AddComponentParameter(5, "SelectedItemsChanged", EventCallback.Factory.Create<List<PartnerAddressModels>>(this, OnSelectionChanged));
                // Each template is a method group cast to RenderFragment, so it is evaluated
                // whenever the table renders it and always reads the current field values.
                builder.AddComponentParameter(6, "ToolbarActions", (RenderFragment)BuildToolbarActions);
                builder.AddComponentParameter(17, "ChildContent", (RenderFragment)BuildColumns);
                // Sequence numbers 18–45 are used inside BuildColumns, so the row template
                // continues at 46 and the modal section at 59 to keep numbers unique across the
                // file.
                builder.AddComponentParameter(46, "ActionsTemplate", (RenderFragment<PartnerAddressModels>)(item => b => BuildRowActions(b, item)));
                builder.CloseComponent();
            }
            builder.CloseElement();

            // The modal is placed outside the card through Sections. It renders at the
            // "MdlAddress" outlet, for example in a parent dialog, and not inside this component's
            // markup.
            builder.OpenComponent<SectionContent>(59);
            builder.AddComponentParameter(60, "SectionName", "MdlAddress");
            builder.AddComponentParameter(61, "ChildContent", (RenderFragment)BuildAddressModal);
            builder.CloseComponent();
        }

        private void BuildToolbarActions(RenderTreeBuilder builder)
        {
            builder.OpenElement(7, "button");
            builder.AddAttribute(8, "class", "btn btn-primary shadow-sm rounded-3");
            builder.AddAttribute(9, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OpenAddModal));
            builder.AddMarkupContent(10, "<i class=\"fas fa-plus\"></i>");
            builder.CloseElement();

            // A bulk delete of three selected rows renders a trash icon followed by "(3)".
            if (selectedAddresses.Any())
            {
                builder.OpenElement(11, "button");
                builder.AddAttribute(12, "class", "btn btn-danger shadow-sm rounded-3");
                builder.AddAttribute(13, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ConfirmBulkDelete));
                builder.AddMarkupContent(14, "<i class=\"fas fa-trash-alt\"></i> (");
                builder.AddContent(15, selectedAddresses.Count);
                builder.AddMarkupContent(16, ")");
                builder.CloseElement();
            }
        }

        private void BuildColumns(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TableColumn<PartnerAddressModels>>(18);
            builder.AddComponentParameter(19, "Title", "COUNTRY");
            // Each column supplies a per-row template; the table calls it with each item from
            // Items.
            builder.AddComponentParameter(20, "CellTemplate", (RenderFragment<PartnerAddressModels>)(item => b =>
            {
                b.OpenElement(21, "span");
                b.AddAttribute(22, "class", "badge bg-light text-dark border px-2 py-1");
                b.AddContent(23, item.country_code);
                b.CloseElement();
            }));
            builder.CloseComponent();

            builder.OpenComponent<TableColumn<PartnerAddressModels>>(25);
            builder.AddComponentParameter(26, "Title", "ADDRESS LINE 1");
            builder.AddComponentParameter(27, "CellTemplate", (RenderFragment<PartnerAddressModels>)(item => b =>
            {
                b.OpenElement(28, "span");
                b.AddAttribute(29, "class", "fw-semibold");
                b.AddContent(30, item.address_line1);
                b.CloseElement();
            }));
            builder.CloseComponent();

            builder.OpenComponent<TableColumn<PartnerAddressModels>>(32);
            builder.AddComponentParameter(33, "Title", "CITY / PROVINCE");
            // City and province are joined with ", ", so an empty province still leaves a trailing
            // comma, for example "Bandung, ".
            builder.AddComponentParameter(34, "CellTemplate", (RenderFragment<PartnerAddressModels>)(item => b =>
            {
                b.OpenElement(35, "span");
                b.AddContent(36, item.city);
                b.AddContent(37, ", ");
                b.AddContent(38, item.province);
                b.CloseElement();
            }));
            builder.CloseComponent();

            builder.OpenComponent<TableColumn<PartnerAddressModels>>(40);
            builder.AddComponentParameter(41, "Title", "ZIP CODE");
            builder.AddComponentParameter(42, "CellTemplate", (RenderFragment<PartnerAddressModels>)(item => b =>
            {
                b.OpenElement(43, "code");
                b.AddAttribute(44, "class", "text-secondary");
                b.AddContent(45, item.zip_code);
                b.CloseElement();
            }));
            builder.CloseComponent();
        }

        private void BuildRowActions(RenderTreeBuilder builder, PartnerAddressModels item)
        {
            builder.OpenElement(47, "button");
            builder.AddAttribute(48, "class", "btn btn-sm btn-light border text-warning");
            builder.AddAttribute(49, "title", "Edit");
            // The lambda captures this row's item, so Edit and Delete act on the row that was
            // clicked.
            builder.AddAttribute(50, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OpenEditModal(item)));
            builder.AddMarkupContent(51, "<i class=\"fas fa-pencil-alt\"></i>");
            builder.CloseElement();

            builder.OpenElement(53, "button");
            builder.AddAttribute(54, "class", "btn btn-sm btn-light border text-danger");
            builder.AddAttribute(55, "title", "Delete");
            builder.AddAttribute(56, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ConfirmDelete(item)));
            builder.AddMarkupContent(57, "<i class=\"fas fa-trash\"></i>");
            builder.CloseElement();
        }

        private void BuildAddressModal(RenderTreeBuilder builder)
        {
            builder.OpenElement(62, "div");
            builder.AddAttribute(63, "class", "modal fade");
            builder.AddAttribute(64, "id", "addressFormModal");
            builder.AddAttribute(65, "tabindex", "0");
            builder.AddAttribute(66, "aria-hidden", "true");

            builder.OpenElement(67, "div");
            builder.AddAttribute(68, "class", "modal-dialog modal-lg modal-dialog-centered modal-dialog-scrollable");

            builder.OpenElement(69, "div");
            builder.AddAttribute(70, "class", "modal-content");

            builder.OpenElement(71, "div");
            builder.AddAttribute(72, "class", "modal-header bg-theme");
            builder.OpenElement(73, "h5");
            builder.AddAttribute(74, "class", "modal-title fw-bold text-white");
            builder.AddContent(75, modalTitle);
            builder.CloseElement();
            // The header close button only toggles "#branchDetailModal" through Bootstrap data
            // attributes and does not call UI to hide this modal.
            builder.AddMarkupContent(76, "<button type=\"button\" class=\"btn-close btn-close-white\" data-bs-toggle=\"modal\" data-bs-target=\"#branchDetailModal\"></button>");
            builder.CloseElement();

            // Submission goes through EditForm, so SaveAddress runs only on a valid submit.
            builder.OpenComponent<EditForm>(78);
            builder.AddComponentParameter(79, "Model", currentAddress);
            builder.AddComponentParameter(80, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, SaveAddress));
            // The EditContext argument is unused; the form body always binds straight to
            // currentAddress.
            builder.AddComponentParameter(81, "ChildContent", (RenderFragment<EditContext>)(context => BuildAddressForm));
            builder.CloseComponent();

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Each AddTextField call gets a starting sequence ten higher than the last, for example
        /// 86, 96, 106, which leaves room because the helper's own numbers are scoped inside a
        /// region.
        /// </summary>
        private void BuildAddressForm(RenderTreeBuilder builder)
        {
            builder.OpenElement(82, "div");
            builder.AddAttribute(83, "class", "modal-body");
            builder.OpenElement(84, "div");
            builder.AddAttribute(85, "class", "row g-3");

            AddTextField(builder, 86, "col-md-4", "Country Code", "e.g., IDN",
                currentAddress.country_code, v => currentAddress.country_code = v, () => currentAddress.country_code);
            AddTextField(builder, 96, "col-md-4", "Province", "Provinsi",
                currentAddress.province, v => currentAddress.province = v, () => currentAddress.province);
            AddTextField(builder, 106, "col-md-4", "City", "Kota / Kabupaten",
                currentAddress.city, v => currentAddress.city = v, () => currentAddress.city);
            AddTextField(builder, 116, "col-md-8", "Area / District", "Kecamatan / Kelurahan / Area",
                currentAddress.area, v => currentAddress.area = v, () => currentAddress.area);
            AddTextField(builder, 126, "col-md-4", "Zip Code", "Kode Pos",
                currentAddress.zip_code, v => currentAddress.zip_code = v, () => currentAddress.zip_code);
            AddTextField(builder, 136, "col-12", "Address Line 1", "Nama Jalan, Gedung, No. Rumah",
                currentAddress.address_line1, v => currentAddress.address_line1 = v, () => currentAddress.address_line1);
            AddTextField(builder, 146, "col-12", "Address Line 2 (Optional)", "Blok, Lantai, Unit, RT/RW",
                currentAddress.address_line2, v => currentAddress.address_line2 = v, () => currentAddress.address_line2);
            AddTextField(builder, 156, "col-12", "Address Line 3 (Optional)", "Catatan tambahan alamat",
                currentAddress.address_line3, v => currentAddress.address_line3 = v, () => currentAddress.address_line3);

            builder.OpenElement(166, "div");
            builder.AddAttribute(167, "class", "col-12");
            builder.OpenElement(168, "div");
            builder.AddAttribute(169, "class", "form-check mt-2");
            builder.OpenComponent<InputCheckbox>(170);
            builder.AddComponentParameter(171, "class", "form-check-input");
            builder.AddComponentParameter(172, "id", "isAddressActive");
            builder.AddComponentParameter(173, "Value", currentAddress.is_active);
            // Like the text fields, the checkbox writes to currentAddress through ValueChanged,
            // and ValueExpression lets the input find its field for validation.
            builder.AddComponentParameter(174, "ValueChanged", EventCallback.Factory.Create<bool>(this, v => currentAddress.is_active = v));
            builder.AddComponentParameter(175, "ValueExpression", (Expression<Func<bool>>)(() => currentAddress.is_active));
            builder.CloseComponent();
            builder.AddMarkupContent(177, "<label class=\"form-check-label small fw-bold\" for=\"isAddressActive\">Is Active?</label>");
            builder.CloseElement();
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();

            // Only the submit button triggers OnValidSubmit; the Close button just toggles the
            // branch detail modal through data attributes.
            builder.AddMarkupContent(179, "<div class=\"modal-footer\"><button type=\"button\" class=\"btn btn-secondary\" data-bs-toggle=\"modal\" data-bs-target=\"#branchDetailModal\">Close</button>\r\n                        <button type=\"submit\" class=\"btn btn-theme\">Save Address</button></div>");
        }

        /// <summary>
        /// Renders one labelled InputText bound through the given setter and expression. The label
        /// text is placed in raw markup, so it is not HTML-encoded.
        /// </summary>
        private void AddTextField(RenderTreeBuilder builder, int sequence, string columnClass, string label, string placeholder,
            string? value, Action<string?> setValue, Expression<Func<string?>> valueExpression)
        {
            // OpenRegion gives the inner frames their own sequence space, so the local numbers 0–8
            // can be reused by every call without clashing.
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", columnClass);
            builder.AddMarkupContent(2, $"<label class=\"small fw-bold\">{label}</label>");
            builder.OpenComponent<InputText>(3);
            builder.AddComponentParameter(4, "class", "form-control");
            builder.AddComponentParameter(5, "placeholder", placeholder);
            builder.AddComponentParameter(6, "Value", value);
            builder.AddComponentParameter(7, "ValueChanged", EventCallback.Factory.Create<string?>(this, setValue));
            // InputText needs ValueExpression to build its field identifier; the caller's lambda
            // points at the same currentAddress property that setValue writes.
            builder.AddComponentParameter(8, "ValueExpression", valueExpression);
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseRegion();
        }

        /// <summary>
        /// Data is fetched once, when the component is first initialised.
        /// </summary>
        protected override async Task OnInitializedAsync() => await LoadDataAsync();

        private async Task LoadDataAsync()
        {
            isLoading = true;
            var result = await AddressService.GetAddressesByCabangIdAsync(CabangId);
            // A failed result and a null Data both give an empty list, so the table shows no rows
            // instead of an error.
            addresses = result.IsSuccess ? result.Data ?? new() : new();
            isLoading = false;
        }

        /// <summary>
        /// Keeps the table's list as the current selection; the bulk-delete button and its count
        /// read from this field on the next render.
        /// </summary>
        private void OnSelectionChanged(List<PartnerAddressModels> items) => selectedAddresses = items;

        // --- MODAL LOGIC ---

        private async Task OpenAddModal()
        {
            modalTitle = "Add New Address";
            // A new model has address_id 0, which is how SaveAddress knows to create rather than
            // update; cabang_id ties the new address to this branch.
            currentAddress = new PartnerAddressModels { cabang_id = CabangId };
            await UI.ShowModalAsync("#addressFormModal");
            // The address modal is shown before the branch detail modal is hidden, so the two
            // dialogs are swapped rather than stacked.
            await UI.HideModalAsync("#branchDetailModal");
        }

        private async Task OpenEditModal(PartnerAddressModels item)
        {
            modalTitle = "Edit Address";
            // A field-by-field copy means typing in the form does not change the row object shown
            // in the table. Closing without saving leaves the list as it was.
            currentAddress = new PartnerAddressModels
            {
                address_id = item.address_id,
                cabang_id = item.cabang_id,
                country_code = item.country_code,
                province = item.province,
                city = item.city,
                area = item.area,
                zip_code = item.zip_code,
                address_line1 = item.address_line1,
                address_line2 = item.address_line2,
                address_line3 = item.address_line3,
                is_active = item.is_active
            };
            await UI.ShowModalAsync("#addressFormModal");
            await UI.HideModalAsync("#branchDetailModal");
        }

        private async Task SaveAddress()
        {
            // An address_id of 0 goes to CreateAddressAsync; any other value goes to
            // UpdateAddressAsync with the same model.
            var res = (currentAddress.address_id == 0)
                ? await AddressService.CreateAddressAsync(currentAddress)
                : await AddressService.UpdateAddressAsync(currentAddress);

            if (res.IsSuccess)
            {
                // The modals are swapped back and the list is reloaded before the toast, so the
                // table already shows the saved row when the message appears.
                await UI.HideModalAsync("#addressFormModal");
                await UI.ShowModalAsync("#branchDetailModal");
                await LoadDataAsync();
                await UI.ShowSuccessAsync("Saved!", res.Message!);
            }
            else await UI.ShowErrorAsync("Failed", res.Message!);
        }

        // --- DELETE LOGIC ---

        private async Task ConfirmDelete(PartnerAddressModels item)
        {
            // Nothing is sent to the service unless the user confirms.
            var confirm = await UI.ConfirmAsync("Delete Address", "Are you sure you want to delete this address?");
            if (confirm)
            {
                var res = await AddressService.DeleteAddressAsync(item.address_id);
                // The list is reloaded only after a successful delete; on failure the table is
                // left as it was.
                if (res.IsSuccess) { await LoadDataAsync(); await UI.ShowSuccessAsync("Deleted", res.Message!); }
                else await UI.ShowErrorAsync("Failed", res.Message!);
            }
        }

        private async Task ConfirmBulkDelete()
        {
            var confirm = await UI.ConfirmAsync("Bulk Delete", $"Delete {selectedAddresses.Count} addresses?");
            if (confirm)
            {
                // Deletes run one at a time, in selection order, each awaited before the next
                // starts.
                foreach (var addr in selectedAddresses) await AddressService.DeleteAddressAsync(addr.address_id);
                // Clearing the selection hides the bulk-delete button on the next render, before
                // the reload rebuilds the table.
                selectedAddresses.Clear();
                await LoadDataAsync();
                await UI.ShowSuccessAsync("Success", "Bulk delete completed.");
            }
        }
    }
}
