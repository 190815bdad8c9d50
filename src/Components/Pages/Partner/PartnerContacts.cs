/*
 * Lists the contacts of one branch in a TableCapsule table and lets the user add, edit, delete or
 * bulk-delete them, building all markup by hand with RenderTreeBuilder. OnInitializedAsync loads
 * the list for CabangId, and every successful save or delete reloads it through LoadDataAsync,
 * which swaps the spinner for the table. Row and toolbar buttons fill currentContact and
 * modalTitle. The form, placed into the "MdlContact" section, then edits currentContact, and
 * SaveContact sends it to be created or updated. Opening the form shows #contactFormModal and
 * hides #branchDetailModal, and a successful save reverses that pair.
 */
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Sections;
using Microsoft.AspNetCore.Components.Web;
using CreditLife.Components.Shared;
using CreditLife.Helpers;
using CreditLife.Models.Partner;
using CreditLife.Services.Partner;

namespace CreditLife.Components.Pages.Partner
{
    /// <summary>
    /// Component for managing partner contacts within a branch.
    /// Implements Toolbar CRUD and TableCapsule pattern for standardized UI.
    /// </summary>
    public class PartnerContacts : ComponentBase
    {
        /// <summary>
        /// Branch key: the list is fetched for it and it is stamped onto every new contact in
        /// OpenAddModal. It is read only when LoadDataAsync or OpenAddModal runs, so changing it
        /// after initialization does not refetch until a later save or delete.
        /// </summary>
        [Parameter] public int CabangId { get; set; }

        [Inject] private UiHelperService UI { get; set; } = default!;
        [Inject] private PartnerContactServices ContactService { get; set; } = default!;

        /// <summary>
        /// Rows shown by the table. Each LoadDataAsync replaces the whole list, and it becomes
        /// empty when the service fails or returns no data.
        /// </summary>
        private List<PartnerContactModels> contacts = new();
        /// <summary>
        /// Rows ticked in the table, as last reported through OnSelectionChanged. Its count drives
        /// the bulk delete button and the confirmation text.
        /// </summary>
        private List<PartnerContactModels> selectedContacts = new();

        /// <summary>
        /// Form model bound by the EditForm. Both open methods assign a new instance rather than
        /// editing this one, so the form always starts from fresh values.
        /// </summary>
        private PartnerContactModels currentContact = new();
        /// <summary>
        /// Starts true so that the first render, which runs before the initial load completes,
        /// shows the spinner instead of an empty table.
        /// </summary>
        private bool isLoading = true;
        /// <summary>
        /// Heading of the form modal. Both open methods overwrite it, so this initial text shows
        /// only before the first open.
        /// </summary>
        private string modalTitle = "Add Contact";

        /// <summary>
        /// The card holds either the spinner or the table, never both. The modal goes through
        /// SectionContent under "MdlContact", so it renders at the matching section outlet rather
        /// than inside the card. Its sequences 9–11 sit outside the if/else, so either branch diffs
        /// cleanly against it.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "card border-0 rounded-3 shadow-sm");
            if (isLoading)
            {
                builder.AddMarkupContent(2, "<div class=\"text-center py-3\"><div class=\"spinner-border spinner-border-sm text-theme\"></div></div>");
            }
            else
            {
                // The table gets the current list, a selection callback, the toolbar, the column
                // definitions and a per-row actions template. The template is curried so that each
                // row passes its own item into RenderRowActions.
                builder.OpenComponent<TableCapsule<PartnerContactModels>>(3);
                builder.AddComponentParameter(4, "Items", contacts);
                // Created with this component as receiver, so the component re-renders after
                // OnSelectionChanged runs and the toolbar can show or hide the bulk delete button.
                builder.AddComponentParameter(5, "SelectedItemsChanged", EventCallback.Factory.Create<List<PartnerContactModels>>(this, OnSelectionChanged));
                builder.AddComponentParameter(6, "ToolbarActions", (RenderFragment)RenderToolbar);
                builder.AddComponentParameter(7, "ChildContent", (RenderFragment)RenderColumns);
                builder.AddComponentParameter(8, "ActionsTemplate", (RenderFragment<PartnerContactModels>)(item => b => RenderRowActions(b, item)));
                builder.CloseComponent();
            }
            builder.CloseElement();

            builder.OpenComponent<SectionContent>(9);
            builder.AddComponentParameter(10, "SectionName", "MdlContact");
            builder.AddComponentParameter(11, "ChildContent", (RenderFragment)RenderContactModal);
            builder.CloseComponent();
        }

        /// <summary>
        /// Toolbar buttons: add and bulk delete (shown only when items are selected).
        /// </summary>
        private void RenderToolbar(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "button");
            builder.AddAttribute(1, "class", "btn btn-primary shadow-sm rounded-3");
            builder.AddAttribute(2, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OpenAddModal));
            builder.AddMarkupContent(3, "<i class=\"fas fa-plus\"></i>");
            builder.CloseElement();

            // The delete button uses sequences 4–9, distinct from the add button's, so the diff
            // can insert or remove it without disturbing the add button. Example: with two rows
            // selected it renders the trash icon followed by "(2)".
            if (selectedContacts.Any())
            {
                builder.OpenElement(4, "button");
                builder.AddAttribute(5, "class", "btn btn-danger shadow-sm rounded-3");
                builder.AddAttribute(6, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ConfirmBulkDelete));
                builder.AddMarkupContent(7, "<i class=\"fas fa-trash-alt\"></i> (");
                builder.AddContent(8, selectedContacts.Count);
                builder.AddMarkupContent(9, ")\n");
                builder.CloseElement();
            }
        }

        /// <summary>
        /// Table column definitions.
        /// </summary>
        private void RenderColumns(RenderTreeBuilder builder)
        {
            AddColumn(builder, 0, "CODE", item => b => RenderCodeCell(b, item));
            AddColumn(builder, 1, "EMAIL", item => b => RenderEmailCell(b, item));
            AddColumn(builder, 2, "PHONE / MOBILE", item => b => RenderPhoneCell(b, item));
            AddColumn(builder, 3, "STATUS", item => b => RenderStatusCell(b, item));
        }

        /// <summary>
        /// Each column is wrapped in a region keyed by its index, so every column restarts sequence
        /// numbering at 0 without clashing with the others.
        /// </summary>
        private static void AddColumn(RenderTreeBuilder builder, int sequence, string title, RenderFragment<PartnerContactModels> cellTemplate)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<TableColumn<PartnerContactModels>>(0);
            builder.AddComponentParameter(1, "Title", title);
            builder.AddComponentParameter(2, "CellTemplate", cellTemplate);
            builder.CloseComponent();
            builder.CloseRegion();
        }

        private static void RenderCodeCell(RenderTreeBuilder builder, PartnerContactModels item)
        {
            builder.OpenElement(0, "span");
            builder.AddAttribute(1, "class", "badge bg-light text-dark border px-2 py-1");
            builder.AddContent(2, item.contact_code);
            builder.CloseElement();
        }

        private static void RenderEmailCell(RenderTreeBuilder builder, PartnerContactModels item)
        {
            builder.OpenElement(0, "span");
            builder.AddAttribute(1, "class", "fw-semibold text-secondary");
            // A null email is shown as "-". The phone and mobile cells below treat null the same
            // way.
            builder.AddContent(2, item.email ?? "-");
            builder.CloseElement();
        }

        private static void RenderPhoneCell(RenderTreeBuilder builder, PartnerContactModels item)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "small");

            builder.OpenElement(2, "div");
            builder.AddMarkupContent(3, "<i class=\"fas fa-phone me-1 text-muted\"></i> ");
            builder.AddContent(4, item.phone ?? "-");
            builder.CloseElement();

            builder.OpenElement(5, "div");
            builder.AddMarkupContent(6, "<i class=\"fas fa-mobile-alt me-1 text-muted\"></i> ");
            builder.AddContent(7, item.mobile_phone ?? "-");
            builder.CloseElement();

            builder.CloseElement();
        }

        private static void RenderStatusCell(RenderTreeBuilder builder, PartnerContactModels item)
        {
            // One Bootstrap colour word serves for both background and text. An active contact
            // gets "badge bg-success bg-opacity-10 text-success ..." and the label ACTIVE, an
            // inactive one the danger tone and INACTIVE.
            var tone = item.is_active ? "success" : "danger";
            builder.OpenElement(0, "span");
            builder.AddAttribute(1, "class", $"badge bg-{tone} bg-opacity-10 text-{tone} rounded-pill px-3 py-2");
            builder.AddContent(2, item.is_active ? "ACTIVE" : "INACTIVE");
            builder.CloseElement();
        }

        /// <summary>
        /// Edit and delete buttons for a single row.
        /// </summary>
        private void RenderRowActions(RenderTreeBuilder builder, PartnerContactModels item)
        {
            builder.OpenElement(0, "button");
            builder.AddAttribute(1, "class", "btn btn-sm btn-light border text-warning");
            builder.AddAttribute(2, "title", "Edit");
            // The lambda captures this row's item, so the form opens with the row that was
            // clicked.
            builder.AddAttribute(3, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OpenEditModal(item)));
            builder.AddMarkupContent(4, "<i class=\"fas fa-pencil-alt\"></i>");
            builder.CloseElement();

            builder.AddMarkupContent(5, "\n");

            builder.OpenElement(6, "button");
            builder.AddAttribute(7, "class", "btn btn-sm btn-light border text-danger");
            builder.AddAttribute(8, "title", "Delete");
            builder.AddAttribute(9, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ConfirmDelete(item)));
            builder.AddMarkupContent(10, "<i class=\"fas fa-trash\"></i>");
            builder.CloseElement();
        }

        /// <summary>
        /// Contact form modal, rendered into the "MdlContact" section.
        /// </summary>
        private void RenderContactModal(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "modal fade");
            builder.AddAttribute(2, "id", "contactFormModal");
            builder.AddAttribute(3, "tabindex", "-1");
            builder.AddAttribute(4, "aria-hidden", "true");

            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "modal-dialog modal-dialog-centered");

            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "modal-content");

            builder.OpenElement(9, "div");
            builder.AddAttribute(10, "class", "modal-header");
            builder.OpenElement(11, "h5");
            builder.AddAttribute(12, "class", "modal-title fw-bold");
            builder.AddContent(13, modalTitle);
            builder.CloseElement();
            // This close button carries only Bootstrap data attributes targeting
            // #branchDetailModal, so a click toggles that modal. It has no Blazor handler.
            builder.AddMarkupContent(14, "\n<button type=\"button\" class=\"btn-close btn-close-white\" data-bs-toggle=\"modal\" data-bs-target=\"#branchDetailModal\"></button>");
            builder.CloseElement();

            builder.OpenComponent<EditForm>(15);
            // EditForm receives the current instance. Because the open methods assign a new
            // object, EditForm builds a new EditContext for each opened form.
            builder.AddComponentParameter(16, "Model", currentContact);
            // SaveContact runs only on a valid submit. The submit button lives in the footer
            // markup of RenderFormBody.
            builder.AddComponentParameter(17, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, SaveContact));
            // The EditContext argument is ignored. Each render of the form body reads
            // currentContact directly.
            builder.AddComponentParameter(18, "ChildContent", (RenderFragment<EditContext>)(context => RenderFormBody));
            builder.CloseComponent();

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        private void RenderFormBody(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "modal-body");

            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "mb-3");
            builder.AddMarkupContent(4, "<label class=\"small fw-bold\">Contact Code (Purpose)</label>\n");
            builder.OpenComponent<InputText>(5);
            builder.AddComponentParameter(6, "class", "form-control");
            builder.AddComponentParameter(7, "placeholder", "e.g., NBU_CERT, NBU_RFND, GENERAL");
            // Passed through to the rendered input, so the browser blocks submission while the
            // code is blank.
            builder.AddComponentParameter(8, "required", true);
            // Uses sequences 9, 10 and 11 for Value, ValueChanged and ValueExpression, which is
            // why the next markup starts at 12.
            AddTextBinding(builder, 9, currentContact.contact_code, v => currentContact.contact_code = v, () => currentContact.contact_code);
            builder.CloseComponent();
            builder.AddMarkupContent(12, "\n<small class=\"text-muted\" style=\"font-size: 11px;\">Gunakan kode khusus untuk penempatan tujuan email bisnis.</small>");
            builder.CloseElement();

            RenderTextField(builder, 13, "mb-3", "Email", "email", currentContact.email, v => currentContact.email = v, () => currentContact.email);

            builder.OpenElement(14, "div");
            builder.AddAttribute(15, "class", "row");
            // Passing null as inputType leaves out the type attribute, so InputText renders its
            // default text input.
            RenderTextField(builder, 16, "col-md-6 mb-3", "Phone", null, currentContact.phone, v => currentContact.phone = v, () => currentContact.phone);
            RenderTextField(builder, 17, "col-md-6 mb-3", "Mobile Phone", null, currentContact.mobile_phone, v => currentContact.mobile_phone = v, () => currentContact.mobile_phone);
            builder.CloseElement();

            RenderTextField(builder, 18, "mb-3", "Fax", null, currentContact.fax, v => currentContact.fax = v, () => currentContact.fax);

            builder.OpenElement(19, "div");
            builder.AddAttribute(20, "class", "form-check");
            builder.OpenComponent<InputCheckbox>(21);
            builder.AddComponentParameter(22, "class", "form-check-input");
            builder.AddComponentParameter(23, "id", "contactIsActive");
            builder.AddComponentParameter(24, "Value", currentContact.is_active);
            // Same Value, ValueChanged and ValueExpression triple as AddTextBinding, written
            // inline because the value is a bool.
            builder.AddComponentParameter(25, "ValueChanged", EventCallback.Factory.Create<bool>(this, v => currentContact.is_active = v));
            builder.AddComponentParameter(26, "ValueExpression", (Expression<Func<bool>>)(() => currentContact.is_active));
            builder.CloseComponent();
            builder.AddMarkupContent(27, "\n<label class=\"form-check-label\" for=\"contactIsActive\">Is Active?</label>");
            builder.CloseElement();

            builder.CloseElement();

            // The footer's Close button toggles #branchDetailModal like the header button. Save
            // Contact is the form's only submit button.
            builder.AddMarkupContent(28, "<div class=\"modal-footer\"><button type=\"button\" class=\"btn btn-secondary\" data-bs-toggle=\"modal\" data-bs-target=\"#branchDetailModal\">Close</button>\n<button type=\"submit\" class=\"btn btn-theme\">Save Contact</button></div>");
        }

        /// <summary>
        /// Labeled text input bound to a contact field.
        /// </summary>
        private void RenderTextField(RenderTreeBuilder builder, int sequence, string wrapperClass, string label, string? inputType,
            string? value, Action<string?> setter, Expression<Func<string?>> valueExpression)
        {
            // The region lets each call restart at sequence 0. The caller's sequence (13, 16, 17
            // or 18) tells the calls apart.
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", wrapperClass);
            builder.AddMarkupContent(2, $"<label class=\"small fw-bold\">{label}</label>\n");
            builder.OpenComponent<InputText>(3);
            // Only the email field passes "email"; the other fields leave the attribute out.
            if (inputType != null)
                builder.AddComponentParameter(4, "type", inputType);
            builder.AddComponentParameter(5, "class", "form-control");
            AddTextBinding(builder, 6, value, setter, valueExpression);
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseRegion();
        }

        /// <summary>
        /// Writes Value, ValueChanged and ValueExpression at sequence, sequence+1 and sequence+2,
        /// so callers must leave the next two numbers free. InputText needs ValueExpression to
        /// identify the field within the EditForm's EditContext. The setter writes the typed text
        /// straight into currentContact.
        /// </summary>
        private void AddTextBinding(RenderTreeBuilder builder, int sequence, string? value, Action<string?> setter, Expression<Func<string?>> valueExpression)
        {
            builder.AddComponentParameter(sequence, "Value", value);
            builder.AddComponentParameter(sequence + 1, "ValueChanged", EventCallback.Factory.Create(this, setter));
            builder.AddComponentParameter(sequence + 2, "ValueExpression", valueExpression);
        }

        protected override async Task OnInitializedAsync()
        {
            await LoadDataAsync();
        }

        private async Task LoadDataAsync()
        {
            // Set before the await so that any render during the fetch shows the spinner.
            isLoading = true;
            var res = await ContactService.GetByCabangIdAsync(CabangId);
            // A failed result and a null Data both yield an empty list, so the table never
            // receives null.
            contacts = res.IsSuccess ? res.Data ?? new() : new();
            isLoading = false;
        }

        /// <summary>
        /// Updates selected contacts from TableCapsule.
        /// </summary>
        private void OnSelectionChanged(List<PartnerContactModels> items) => selectedContacts = items;

        /// <summary>
        /// Opens modal for new contact entry.
        /// </summary>
        private async Task OpenAddModal()
        {
            modalTitle = "Add New Contact";
            // contact_id is left at its default of 0, which SaveContact reads as a new contact.
            // The code starts as GENERAL and the contact as active.
            currentContact = new PartnerContactModels { cabang_id = CabangId, contact_code = "GENERAL", is_active = true };
            // The form modal is shown before the branch detail modal is hidden. SaveContact
            // reverses this pair on success.
            await UI.ShowModalAsync("#contactFormModal");
            await UI.HideModalAsync("#branchDetailModal");
        }

        /// <summary>
        /// Opens modal and maps model for editing.
        /// Prevents null warnings by initializing target model explicitly.
        /// </summary>
        private async Task OpenEditModal(PartnerContactModels item)
        {
            // Copying into a new instance keeps the table row untouched while the user types, so
            // cancelling leaves the list as it was. Changes reach the list only through the reload
            // after a save.
            modalTitle = "Edit Contact";

            // Explicit mapping to ensure 'currentContact' has no uninitialized non-nullable properties
            currentContact = new PartnerContactModels
            {
                contact_id = item.contact_id,
                cabang_id = item.cabang_id,
                contact_code = item.contact_code ?? "GENERAL",
                phone = item.phone,
                mobile_phone = item.mobile_phone,
                fax = item.fax,
                email = item.email,
                is_active = item.is_active
            };

            await UI.ShowModalAsync("#contactFormModal");
            await UI.HideModalAsync("#branchDetailModal");
        }

        /// <summary>
        /// Persists contact data (Create or Update).
        /// </summary>
        private async Task SaveContact()
        {
            // An id of 0 means the contact is not yet stored. A new form from OpenAddModal goes to
            // CreateAsync, and a copied row keeps its id and goes to UpdateAsync.
            var res = currentContact.contact_id == 0
                ? await ContactService.CreateAsync(currentContact)
                : await ContactService.UpdateAsync(currentContact);

            // On failure the modals are not swapped and currentContact keeps the entered values,
            // so the user can correct them and resubmit.
            if (res.IsSuccess)
            {
                await UI.HideModalAsync("#contactFormModal");
                await UI.ShowModalAsync("#branchDetailModal");
                // The reload comes after the modal swap and before the success message, so the
                // table already holds the saved row when the message appears.
                await LoadDataAsync();
                await UI.ShowSuccessAsync("Saved!", res.Message);
            }
            else
            {
                await UI.ShowErrorAsync("Failed", res.Message);
            }
        }

        /// <summary>
        /// Single item deletion.
        /// </summary>
        private async Task ConfirmDelete(PartnerContactModels item)
        {
            // Nothing is sent unless the user confirms. After a successful delete the list is
            // reloaded before the success message.
            if (await UI.ConfirmAsync("Delete Contact", "Are you sure you want to delete this contact?"))
            {
                var res = await ContactService.DeleteAsync(item.contact_id);
                if (res.IsSuccess)
                {
                    await LoadDataAsync();
                    await UI.ShowSuccessAsync("Deleted", res.Message!);
                }
                else await UI.ShowErrorAsync("Failed", res.Message!);
            }
        }

        /// <summary>
        /// Bulk deletion of selected items.
        /// </summary>
        private async Task ConfirmBulkDelete()
        {
            // The count in the prompt is read from selectedContacts at the time of the click.
            if (await UI.ConfirmAsync("Bulk Delete", $"Delete {selectedContacts.Count} contacts?"))
            {
                // Contacts are deleted one at a time, in selection order, and each call is awaited
                // before the next. Failure messages are collected and shown instead of the success
                // message.
                var errors = new List<string>();
                foreach (var item in selectedContacts)
                {
                    var res = await ContactService.DeleteAsync(item.contact_id);
                    if (!res.IsSuccess) errors.Add(res.Message!);
                }

                // Cleared whether or not any deletion failed, which hides the bulk delete button
                // on the next render. The reload then shows which contacts remain.
                selectedContacts.Clear();
                await LoadDataAsync();
                // Example: with three selected and one failing with message M, two are deleted and
                // the error dialog shows M alone. Two failures would be joined with "; ".
                if (errors.Count == 0)
                    await UI.ShowSuccessAsync("Success", "Bulk delete completed.");
                else
                    await UI.ShowErrorAsync("Gagal", string.Join("; ", errors));
            }
        }
    }
}
