/*
 * Shows the consent records of one branch, picked by CabangId, as a table with add, edit, single
 * delete and bulk delete, plus a modal form for creating or changing one record. The records are
 * loaded through ConsentService when the component starts and again after every successful save
 * and every delete. The table reports its checked rows back into selectedConsents, which drives
 * the bulk-delete button. The add and edit handlers fill currentConsent and open the modal, and
 * the form's submit sends that object to the service as a create or an update. Dialogs, toasts and
 * modal show/hide calls all go through UI.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Sections;
using Microsoft.AspNetCore.Components.Web;
using CreditLife.Components.Shared;
using CreditLife.Helpers;
using CreditLife.Models.Partner;
using CreditLife.Services.Partner;
using Microsoft.AspNetCore.Components.Forms;

namespace CreditLife.Components.Pages.Partner
{
    /// <summary>
    /// The render tree is built by hand, so every builder call keeps a fixed sequence number;
    /// Blazor's diffing matches frames by these numbers, so a new call needs a number of its own
    /// that no other call site uses.
    /// </summary>
    public class PartnerConsents : ComponentBase
    {
        /// <summary>
        /// Used both to load the list and as cabang_id on new records. Loading happens only in
        /// OnInitializedAsync and after changes, so a new value given to an existing instance does
        /// not reload the list by itself.
        /// </summary>
        [Parameter] public int CabangId { get; set; }
        [Inject] private UiHelperService UI { get; set; } = null!;
        [Inject] private PartnerConsentServices ConsentService { get; set; } = null!;

        /// <summary>
        /// Rows shown in the table; replaced as a whole by each LoadDataAsync, and empty when the
        /// service call fails.
        /// </summary>
        private List<PartnerConsentModels> consents = new();
        /// <summary>
        /// Filled only by OnSelectionChanged from the table; its count decides whether the
        /// bulk-delete button is shown and which ids ConfirmBulkDelete removes.
        /// </summary>
        private List<PartnerConsentModels> selectedConsents = new();
        /// <summary>
        /// Object bound to the modal form. It is replaced with a fresh instance each time the modal
        /// opens, so EditForm gets a new Model and builds a new EditContext.
        /// </summary>
        private PartnerConsentModels currentConsent = new();

        /// <summary>
        /// Starts true so the first render, before the initial load finishes, shows the spinner
        /// instead of an empty table.
        /// </summary>
        private bool isLoading = true;
        private string modalTitle = "Add Consent";

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "card border-0 rounded-3 shadow-sm");
            // The spinner and the table are alternatives, so the table component is not rendered
            // at all while a load is running.
            if (isLoading)
            {
                builder.AddMarkupContent(2, "<div class=\"text-center py-3\"><div class=\"spinner-border spinner-border-sm text-theme\"></div></div>");
            }
            else
            {
                builder.OpenComponent<TableCapsule<PartnerConsentModels>>(3);
                builder.AddComponentParameter(4, "Items", consents);
                builder.AddComponentParameter(5, "SelectedItemsChanged",
                    EventCallback.Factory.Create<List<PartnerConsentModels>>(this, OnSelectionChanged));
                // The toolbar always has the add button; the red delete button is added only while
                // at least one row is checked.
                builder.AddAttribute(6, "ToolbarActions", (RenderFragment)(toolbar =>
                {
                    toolbar.OpenElement(7, "button");
                    toolbar.AddAttribute(8, "class", "btn btn-primary shadow-sm rounded-3");
                    toolbar.AddAttribute(9, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OpenAddModal));
                    toolbar.AddMarkupContent(10, "<i class=\"fas fa-plus\"></i>");
                    toolbar.CloseElement();
                    if (selectedConsents.Any())
                    {
                        toolbar.OpenElement(11, "button");
                        toolbar.AddAttribute(12, "class", "btn btn-danger shadow-sm rounded-3");
                        toolbar.AddAttribute(13, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ConfirmBulkDelete));
                        // The label shows the number of checked rows in brackets, so with three
                        // rows checked it reads "(3)".
                        toolbar.AddMarkupContent(14, "<i class=\"fas fa-trash-alt\"></i> (");
                        toolbar.AddContent(15, selectedConsents.Count);
                        toolbar.AddMarkupContent(16, ")");
                        toolbar.CloseElement();
                    }
                }));
                builder.AddAttribute(17, "ChildContent", (RenderFragment)(columns =>
                {
                    columns.OpenComponent<TableColumn<PartnerConsentModels>>(18);
                    columns.AddComponentParameter(19, "Title", "PROCESSING");
                    // Each of the three boolean columns maps true to a green "Yes" badge and false
                    // to a light "No" badge.
                    columns.AddAttribute(20, "CellTemplate", (RenderFragment<PartnerConsentModels>)(item => cell =>
                    {
                        cell.OpenElement(21, "span");
                        cell.AddAttribute(22, "class", "badge " + (item.consent_data_processing ? "bg-success" : "bg-light text-dark") + " rounded-pill px-3 py-2");
                        cell.AddContent(23, item.consent_data_processing ? "Yes" : "No");
                        cell.CloseElement();
                    }));
                    columns.CloseComponent();

                    columns.OpenComponent<TableColumn<PartnerConsentModels>>(25);
                    columns.AddComponentParameter(26, "Title", "3RD PARTY");
                    columns.AddAttribute(27, "CellTemplate", (RenderFragment<PartnerConsentModels>)(item => cell =>
                    {
                        cell.OpenElement(28, "span");
                        cell.AddAttribute(29, "class", "badge " + (item.consent_third_party ? "bg-success" : "bg-light text-dark") + " rounded-pill px-3 py-2");
                        cell.AddContent(30, item.consent_third_party ? "Yes" : "No");
                        cell.CloseElement();
                    }));
                    columns.CloseComponent();

                    columns.OpenComponent<TableColumn<PartnerConsentModels>>(32);
                    columns.AddComponentParameter(33, "Title", "MARKETING");
                    columns.AddAttribute(34, "CellTemplate", (RenderFragment<PartnerConsentModels>)(item => cell =>
                    {
                        cell.OpenElement(35, "span");
                        cell.AddAttribute(36, "class", "badge " + (item.consent_marketing ? "bg-success" : "bg-light text-dark") + " rounded-pill px-3 py-2");
                        cell.AddContent(37, item.consent_marketing ? "Yes" : "No");
                        cell.CloseElement();
                    }));
                    columns.CloseComponent();

                    columns.OpenComponent<TableColumn<PartnerConsentModels>>(39);
                    columns.AddComponentParameter(40, "Title", "DATE");
                    columns.AddAttribute(41, "CellTemplate", (RenderFragment<PartnerConsentModels>)(item => cell =>
                    {
                        // Formatted as a two-digit day, abbreviated month name and four-digit
                        // year, using the current culture for the month name.
                        cell.AddContent(42, item.consent_date.ToString("dd MMM yyyy"));
                    }));
                    columns.CloseComponent();
                }));
                // Each row's buttons capture that row's item, so edit and delete act on the
                // clicked record, not on the selection.
                builder.AddAttribute(43, "ActionsTemplate", (RenderFragment<PartnerConsentModels>)(item => actions =>
                {
                    actions.OpenElement(44, "button");
                    actions.AddAttribute(45, "class", "btn btn-sm btn-light border text-warning");
                    actions.AddAttribute(46, "title", "Edit");
                    actions.AddAttribute(47, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OpenEditModal(item)));
                    actions.AddMarkupContent(48, "<i class=\"fas fa-pencil-alt\"></i>");
                    actions.CloseElement();
                    actions.AddMarkupContent(49, " ");
                    actions.OpenElement(50, "button");
                    actions.AddAttribute(51, "class", "btn btn-sm btn-light border text-danger");
                    actions.AddAttribute(52, "title", "Delete");
                    actions.AddAttribute(53, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ConfirmDelete(item)));
                    actions.AddMarkupContent(54, "<i class=\"fas fa-trash\"></i>");
                    actions.CloseElement();
                }));
                builder.CloseComponent();
            }
            builder.CloseElement();

            // SectionContent sends the modal markup to a SectionOutlet with the name "MdlConsent"
            // wherever that outlet sits, not into this card.
            builder.OpenComponent<SectionContent>(56);
            builder.AddComponentParameter(57, "SectionName", "MdlConsent");
            builder.AddAttribute(58, "ChildContent", (RenderFragment)(modal =>
            {
                modal.OpenElement(59, "div");
                modal.AddAttribute(60, "class", "modal fade");
                modal.AddAttribute(61, "id", "consentFormModal");
                modal.AddAttribute(62, "tabindex", "-1");
                modal.AddAttribute(63, "aria-hidden", "true");
                modal.OpenElement(64, "div");
                modal.AddAttribute(65, "class", "modal-dialog modal-dialog-centered");
                modal.OpenElement(66, "div");
                modal.AddAttribute(67, "class", "modal-content");
                modal.OpenElement(68, "div");
                modal.AddAttribute(69, "class", "modal-header bg-theme");
                modal.OpenElement(70, "h5");
                modal.AddAttribute(71, "class", "modal-title fw-bold text-white");
                // Set by OpenAddModal or OpenEditModal before the modal is shown.
                modal.AddContent(72, modalTitle);
                modal.CloseElement();
                modal.AddMarkupContent(73, "<button type=\"button\" class=\"btn-close btn-close-white\" data-bs-toggle=\"modal\" data-bs-target=\"#branchDetailModal\"></button>");
                modal.CloseElement();

                // OnValidSubmit runs SaveConsent only when the EditContext validates on submit;
                // the modal-footer submit button inside the form triggers it.
                modal.OpenComponent<EditForm>(75);
                modal.AddComponentParameter(76, "Model", currentConsent);
                modal.AddComponentParameter(77, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, SaveConsent));
                modal.AddAttribute(78, "ChildContent", (RenderFragment<EditContext>)(editContext => form =>
                {
                    form.OpenElement(79, "div");
                    form.AddAttribute(80, "class", "modal-body");

                    form.OpenElement(81, "div");
                    form.AddAttribute(82, "class", "mb-3 form-check form-switch");
                    form.OpenComponent<InputCheckbox>(83);
                    form.AddComponentParameter(84, "class", "form-check-input");
                    form.AddComponentParameter(85, "id", "proc");
                    // Each input gets Value, ValueChanged and ValueExpression: the callback writes
                    // straight into currentConsent, and InputBase needs ValueExpression to find
                    // the field it edits.
                    form.AddComponentParameter(86, "Value", currentConsent.consent_data_processing);
                    form.AddComponentParameter(87, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => currentConsent.consent_data_processing = value));
                    form.AddComponentParameter(88, "ValueExpression", (System.Linq.Expressions.Expression<Func<bool>>)(() => currentConsent.consent_data_processing));
                    form.CloseComponent();
                    form.AddMarkupContent(90, "<label class=\"form-check-label\" for=\"proc\">Consent Data Processing</label>");
                    form.CloseElement();

                    form.OpenElement(92, "div");
                    form.AddAttribute(93, "class", "mb-3 form-check form-switch");
                    form.OpenComponent<InputCheckbox>(94);
                    form.AddComponentParameter(95, "class", "form-check-input");
                    form.AddComponentParameter(96, "id", "3rd");
                    form.AddComponentParameter(97, "Value", currentConsent.consent_third_party);
                    form.AddComponentParameter(98, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => currentConsent.consent_third_party = value));
                    form.AddComponentParameter(99, "ValueExpression", (System.Linq.Expressions.Expression<Func<bool>>)(() => currentConsent.consent_third_party));
                    form.CloseComponent();
                    form.AddMarkupContent(101, "<label class=\"form-check-label\" for=\"3rd\">Consent Third Party</label>");
                    form.CloseElement();

                    form.OpenElement(103, "div");
                    form.AddAttribute(104, "class", "mb-3 form-check form-switch");
                    form.OpenComponent<InputCheckbox>(105);
                    form.AddComponentParameter(106, "class", "form-check-input");
                    form.AddComponentParameter(107, "id", "mkt");
                    form.AddComponentParameter(108, "Value", currentConsent.consent_marketing);
                    form.AddComponentParameter(109, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => currentConsent.consent_marketing = value));
                    form.AddComponentParameter(110, "ValueExpression", (System.Linq.Expressions.Expression<Func<bool>>)(() => currentConsent.consent_marketing));
                    form.CloseComponent();
                    form.AddMarkupContent(112, "<label class=\"form-check-label\" for=\"mkt\">Consent Marketing</label>");
                    form.CloseElement();

                    form.OpenElement(114, "div");
                    form.AddAttribute(115, "class", "mb-3");
                    form.AddMarkupContent(116, "<label class=\"small fw-bold\">Consent Date</label>\r\n");
                    // A non-nullable DateTime is bound here, so the field always holds a date; new
                    // records start at DateTime.Now.
                    form.OpenComponent<InputDate<DateTime>>(117);
                    form.AddComponentParameter(118, "class", "form-control");
                    form.AddComponentParameter(119, "Value", currentConsent.consent_date);
                    form.AddComponentParameter(120, "ValueChanged", EventCallback.Factory.Create<DateTime>(this, value => currentConsent.consent_date = value));
                    form.AddComponentParameter(121, "ValueExpression", (System.Linq.Expressions.Expression<Func<DateTime>>)(() => currentConsent.consent_date));
                    form.CloseComponent();
                    form.CloseElement();

                    form.CloseElement();
                    form.AddMarkupContent(123, "<div class=\"modal-footer\"><button type=\"button\" class=\"btn btn-secondary\" data-bs-toggle=\"modal\" data-bs-target=\"#branchDetailModal\">Close</button>\r\n<button type=\"submit\" class=\"btn btn-theme\">Save Consent</button></div>");
                }));
                modal.CloseComponent();
                modal.CloseElement();
                modal.CloseElement();
                modal.CloseElement();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// The first render happens before this completes, so the spinner shows while the initial
        /// request is running.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            await LoadDataAsync();
        }

        /// <summary>
        /// A failed response and a successful one with null Data both leave an empty list and show
        /// no message, so both look like "no records".
        /// </summary>
        private async Task LoadDataAsync()
        {
            // When this is awaited from an event handler, the render that Blazor does at the
            // handler's first real await shows the spinner during the reload.
            isLoading = true;
            var response = await ConsentService.GetByCabangIdAsync(CabangId);
            consents = response.IsSuccess ? response.Data ?? new() : new();
            isLoading = false;
        }

        private void OnSelectionChanged(List<PartnerConsentModels> items)
        {
            // The table's list object is kept as given, so later changes the table makes to that
            // same list are also seen here.
            selectedConsents = items;
        }

        // Modal Logic
        private async Task OpenAddModal()
        {
            modalTitle = "Add New Consent";
            currentConsent = new PartnerConsentModels
            {
                cabang_id = CabangId,
                consent_date = DateTime.Now,
                is_active = true
            };
            // The form modal is shown first and the element with id branchDetailModal is hidden
            // after it; SaveConsent reverses the pair on success.
            await UI.ShowModalAsync("#consentFormModal");
            await UI.HideModalAsync("#branchDetailModal");
        }

        private async Task OpenEditModal(PartnerConsentModels item)
        {
            modalTitle = "Edit Consent";
            // The clicked row is copied field by field instead of bound directly, so changes in
            // the form leave the table row as it was until a save and reload succeed.
            currentConsent = new PartnerConsentModels
            {
                consent_id = item.consent_id,
                cabang_id = item.cabang_id,
                consent_data_processing = item.consent_data_processing,
                consent_third_party = item.consent_third_party,
                consent_marketing = item.consent_marketing,
                consent_date = item.consent_date,
                is_active = item.is_active
            };
            await UI.ShowModalAsync("#consentFormModal");
            await UI.HideModalAsync("#branchDetailModal");
        }

        /// <summary>
        /// The choice depends only on consent_id: 0 calls CreateAsync, while any other value, for
        /// example 15, calls UpdateAsync with that id.
        /// </summary>
        private async Task SaveConsent()
        {
            var res = currentConsent.consent_id == 0 
                ? await ConsentService.CreateAsync(currentConsent)
                : await ConsentService.UpdateAsync(currentConsent);

            // On success the modals are swapped back before the reload, and the reload finishes
            // before the success message appears. On failure the form stays open with the user's
            // input in place.
            if (res.IsSuccess)
            {
                await UI.HideModalAsync("#consentFormModal");
                await UI.ShowModalAsync("#branchDetailModal");
                await LoadDataAsync();
                await UI.ShowSuccessAsync("Saved!", res.Message);
            }
            else
            {
                await UI.ShowErrorAsync("Failed", res.Message);
            }
        }

        /// <summary>
        /// A declined confirmation returns before any service call. Only a successful delete
        /// triggers a reload, so after a failure the table keeps its current rows.
        /// </summary>
        private async Task ConfirmDelete(PartnerConsentModels item)
        {
            bool confirm = await UI.ConfirmAsync("Delete Consent", "Are you sure you want to delete this record?", "Ya, Lanjutkan", true);
            if (!confirm) return;

            var res = await ConsentService.DeleteAsync(item.consent_id);
            if (res.IsSuccess)
            {
                await LoadDataAsync();
                await UI.ShowSuccessAsync("Deleted", res.Message);
            }
            else { await UI.ShowErrorAsync("Failed", res.Message); }
        }

        private async Task ConfirmBulkDelete()
        {
            bool confirm = await UI.ConfirmAsync("Bulk Delete", $"Delete {selectedConsents.Count} records?", "Ya, Lanjutkan", true);
            if (!confirm) return;

            // Each delete is awaited in turn, so requests go out one at a time and in selection
            // order. The list is reloaded only once, after the loop; any failure messages are shown
            // together instead of the completion message.
            var errors = new List<string>();
            // With three rows checked where the second delete fails, the first and third are still
            // removed, and the error dialog shows just the second message; several messages are
            // joined with "; ".
            foreach (var item in selectedConsents)
            {
                var res = await ConsentService.DeleteAsync(item.consent_id);
                if (!res.IsSuccess) errors.Add(res.Message);
            }
            await LoadDataAsync();
            if (errors.Count == 0)
                await UI.ShowSuccessAsync("Success", "Bulk delete completed.");
            else
                await UI.ShowErrorAsync("Gagal", string.Join("; ", errors));
        }
    }
}
