/*
 * Shows one branch's bank accounts in a table and lets the user add, edit, delete or bulk-delete
 * them through a modal form and confirmation dialogs. OnInitializedAsync loads the list for
 * CabangId, and each successful save or delete reloads it through the same LoadDataAsync, so the
 * table shows what the service last returned. The open handlers fill currentAccount, which the
 * form in the "MdlBank" section binds to, and SaveAccount submits that object. The table's
 * selection callback fills selectedAccounts, which drives the toolbar's bulk-delete button.
 * Opening the form shows #bankFormModal and hides #branchDetailModal, and a successful save
 * reverses that.
 */
using CreditLife.Common;
using CreditLife.Components.Shared;
using CreditLife.Helpers;
using CreditLife.Models.Partner;
using CreditLife.Services.Partner;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Sections;
using Microsoft.AspNetCore.Components.Web;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Linq;

namespace CreditLife.Components.Pages.Partner
{
    /// <summary>
    /// Builds its markup in BuildRenderTree from the fields below; the handlers only change those
    /// fields and rely on the render that follows each event to update the view.
    /// </summary>
    public class PartnerBankAccounts : ComponentBase
    {
        /// <summary>
        /// Branch whose accounts are listed; every LoadDataAsync call reads it, and OpenAddModal
        /// stamps it onto new accounts.
        /// </summary>
        [Parameter] public int CabangId { get; set; }

        /// <summary>
        /// Used to show and hide modals by CSS selector, to ask for confirmation and to show
        /// success or error messages.
        /// </summary>
        [Inject] private UiHelperService UI { get; set; }
        [Inject] private PartnerBankAccountServices BankAccountService { get; set; }

        /// <summary>
        /// Rows shown in the table; each load replaces the whole list, and it is never null because
        /// a failed or empty result yields a new empty list.
        /// </summary>
        private List<PartnerBankAccountModels> accounts = new();
        /// <summary>
        /// Rows ticked in the table, as last reported by TableCapsule through OnSelectionChanged;
        /// its count labels the bulk-delete button and its items are what ConfirmBulkDelete
        /// removes.
        /// </summary>
        private List<PartnerBankAccountModels> selectedAccounts = new();
        /// <summary>
        /// Form model shared by the modal and SaveAccount. Add and edit each assign a fresh
        /// instance, so EditForm receives a new Model and builds a new EditContext instead of
        /// keeping state from the previous record.
        /// </summary>
        private PartnerBankAccountModels currentAccount = new();

        /// <summary>
        /// Starts true so the first render, before the service responds, shows the spinner instead
        /// of an empty table.
        /// </summary>
        private bool isLoading = true;
        /// <summary>
        /// Heading of the modal; both open handlers overwrite it before showing the form.
        /// </summary>
        private string modalTitle = "Add Bank Account";

        /// <summary>
        /// The sequence numbers are fixed literals that tell the diffing algorithm which frame
        /// belongs to which call site; each call site must keep its own constant number, so new
        /// frames need unused numbers rather than computed or shifted ones.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "card border-0 rounded-3 shadow-sm");
            // The card holds either the spinner or the table, never both.
            if (isLoading)
            {
                builder.AddMarkupContent(2, "<div class=\"text-center py-3\"><div class=\"spinner-border spinner-border-sm text-theme\"></div></div>");
            }
            else
            {
                // TableCapsule gets the rows plus three templates: toolbar buttons, column
                // definitions and per-row actions.
                builder.OpenComponent<TableCapsule<PartnerBankAccountModels>>(3);
                builder.AddComponentParameter(4, "Items", accounts);
                // The table reports selection as a whole list, which replaces selectedAccounts
                // rather than being merged into it.
                builder.AddComponentParameter(5, "SelectedItemsChanged",
                    EventCallback.Factory.Create<List<PartnerBankAccountModels>>(this, OnSelectionChanged));
                builder.AddAttribute(6, "ToolbarActions", (RenderFragment)(toolbar =>
                {
                    toolbar.OpenElement(7, "button");
                    toolbar.AddAttribute(8, "class", "btn btn-primary shadow-sm rounded-3");
                    toolbar.AddAttribute(9, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OpenAddModal));
                    toolbar.AddMarkupContent(10, "<i class=\"fas fa-plus\"></i>");
                    toolbar.CloseElement();
                    // The bulk-delete button exists only while something is selected. Its label is
                    // split around AddContent, so three selected rows render a trash icon followed
                    // by "(3)".
                    if (selectedAccounts.Any())
                    {
                        toolbar.OpenElement(11, "button");
                        toolbar.AddAttribute(12, "class", "btn btn-danger shadow-sm rounded-3");
                        toolbar.AddAttribute(13, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ConfirmBulkDelete));
                        toolbar.AddMarkupContent(14, "<i class=\"fas fa-trash-alt\"></i> (");
                        toolbar.AddContent(15, selectedAccounts.Count);
                        toolbar.AddMarkupContent(16, ") ");
                        toolbar.CloseElement();
                    }
                }));
                // Each TableColumn pairs a header title with a CellTemplate that renders one field
                // of the row. Row values go through AddContent as text, while AddMarkupContent is
                // used only with fixed HTML strings.
                builder.AddAttribute(17, "ChildContent", (RenderFragment)(columns =>
                {
                    columns.OpenComponent<TableColumn<PartnerBankAccountModels>>(18);
                    columns.AddComponentParameter(19, "Title", "BANK");
                    columns.AddAttribute(20, "CellTemplate", (RenderFragment<PartnerBankAccountModels>)(item => cell =>
                    {
                        cell.OpenElement(21, "span");
                        cell.AddAttribute(22, "class", "fw-semibold");
                        cell.AddContent(23, item.bank_name);
                        cell.CloseElement();
                    }));
                    columns.CloseComponent();
                    columns.AddMarkupContent(24, " ");

                    columns.OpenComponent<TableColumn<PartnerBankAccountModels>>(25);
                    columns.AddComponentParameter(26, "Title", "ACCOUNT NAME");
                    columns.AddAttribute(27, "CellTemplate", (RenderFragment<PartnerBankAccountModels>)(item => cell =>
                    {
                        cell.AddContent(28, item.account_name);
                    }));
                    columns.CloseComponent();
                    columns.AddMarkupContent(29, " ");

                    columns.OpenComponent<TableColumn<PartnerBankAccountModels>>(30);
                    columns.AddComponentParameter(31, "Title", "NUMBER");
                    columns.AddAttribute(32, "CellTemplate", (RenderFragment<PartnerBankAccountModels>)(item => cell =>
                    {
                        cell.OpenElement(33, "code");
                        cell.AddContent(34, item.account_number);
                        cell.CloseElement();
                    }));
                    columns.CloseComponent();
                    columns.AddMarkupContent(35, " ");

                    columns.OpenComponent<TableColumn<PartnerBankAccountModels>>(36);
                    columns.AddComponentParameter(37, "Title", "CURRENCY");
                    columns.AddAttribute(38, "CellTemplate", (RenderFragment<PartnerBankAccountModels>)(item => cell =>
                    {
                        cell.AddContent(39, item.currency);
                    }));
                    columns.CloseComponent();
                    columns.AddMarkupContent(40, " ");

                    columns.OpenComponent<TableColumn<PartnerBankAccountModels>>(41);
                    columns.AddComponentParameter(42, "Title", "DEFAULT");
                    columns.AddAttribute(43, "CellTemplate", (RenderFragment<PartnerBankAccountModels>)(item => cell =>
                    {
                        // The flag becomes a colored "Yes" badge or a plain "No" badge.
                        if (item.is_default)
                        {
                            cell.AddMarkupContent(44, "<span class=\"badge bg-primary rounded-pill\">Yes</span>");
                        }
                        else
                        {
                            cell.AddMarkupContent(45, "<span class=\"badge bg-light text-dark rounded-pill\">No</span>");
                        }
                    }));
                    columns.CloseComponent();
                }));
                // Each lambda captures its row's item, so a row's Edit and Delete buttons act on
                // that row's account.
                builder.AddAttribute(46, "ActionsTemplate", (RenderFragment<PartnerBankAccountModels>)(item => actions =>
                {
                    actions.OpenElement(47, "button");
                    actions.AddAttribute(48, "class", "btn btn-sm btn-light border text-warning");
                    actions.AddAttribute(49, "title", "Edit");
                    actions.AddAttribute(50, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OpenEditModal(item)));
                    actions.AddMarkupContent(51, "<i class=\"fas fa-pencil-alt\"></i>");
                    actions.CloseElement();
                    actions.AddMarkupContent(52, " ");
                    actions.OpenElement(53, "button");
                    actions.AddAttribute(54, "class", "btn btn-sm btn-light border text-danger");
                    actions.AddAttribute(55, "title", "Delete");
                    actions.AddAttribute(56, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ConfirmDelete(item)));
                    actions.AddMarkupContent(57, "<i class=\"fas fa-trash\"></i>");
                    actions.CloseElement();
                }));
                builder.CloseComponent();
            }
            builder.CloseElement();
            builder.AddMarkupContent(58, " ");

            // SectionContent renders the modal wherever a SectionOutlet named "MdlBank" sits, so
            // the modal appears outside this card while still binding to this component's fields.
            builder.OpenComponent<SectionContent>(59);
            builder.AddComponentParameter(60, "SectionName", "MdlBank");
            builder.AddAttribute(61, "ChildContent", (RenderFragment)(modal =>
            {
                modal.OpenElement(62, "div");
                modal.AddAttribute(63, "class", "modal fade");
                modal.AddAttribute(64, "id", "bankFormModal");
                modal.AddAttribute(65, "tabindex", "-1");
                modal.AddAttribute(66, "aria-hidden", "true");
                modal.OpenElement(67, "div");
                modal.AddAttribute(68, "class", "modal-dialog modal-dialog-centered");
                modal.OpenElement(69, "div");
                modal.AddAttribute(70, "class", "modal-content");
                modal.OpenElement(71, "div");
                modal.AddAttribute(72, "class", "modal-header bg-theme");
                modal.OpenElement(73, "h5");
                modal.AddAttribute(74, "class", "modal-title fw-bold text-white");
                modal.AddContent(75, modalTitle);
                modal.CloseElement();
                // Bootstrap's data attributes make this button toggle #branchDetailModal; the
                // footer's Close button targets the same modal.
                modal.AddMarkupContent(76, " <button type=\"button\" class=\"btn-close btn-close-white\" data-bs-toggle=\"modal\" data-bs-target=\"#branchDetailModal\"></button>");
                modal.CloseElement();
                modal.AddMarkupContent(77, " ");

                // SaveAccount runs through OnValidSubmit, only after the EditForm's validation
                // pass succeeds.
                modal.OpenComponent<EditForm>(78);
                modal.AddComponentParameter(79, "Model", currentAccount);
                modal.AddComponentParameter(80, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, SaveAccount));
                modal.AddAttribute(81, "ChildContent", (RenderFragment<EditContext>)(editContext => form =>
                {
                    form.OpenElement(82, "div");
                    form.AddAttribute(83, "class", "modal-body");

                    form.OpenElement(84, "div");
                    form.AddAttribute(85, "class", "mb-3");
                    form.AddMarkupContent(86, "<label class=\"small fw-bold\">Bank Name</label> ");
                    form.OpenComponent<InputText>(87);
                    form.AddComponentParameter(88, "class", "form-control");
                    // InputText passes unmatched parameters such as class and required to the
                    // input element, so the browser blocks submitting an empty bank name. Currency
                    // below has no required flag and may be sent empty.
                    form.AddComponentParameter(89, "required", true);
                    form.AddComponentParameter(90, "Value", currentAccount.bank_name);
                    form.AddComponentParameter(91, "ValueChanged", EventCallback.Factory.Create<string>(this, value => currentAccount.bank_name = value));
                    // Value, ValueChanged and ValueExpression together make a two-way binding;
                    // ValueExpression tells the EditContext which field this input belongs to.
                    form.AddComponentParameter(92, "ValueExpression", (Expression<Func<string>>)(() => currentAccount.bank_name));
                    form.CloseComponent();
                    form.CloseElement();
                    form.AddMarkupContent(93, " ");

                    form.OpenElement(94, "div");
                    form.AddAttribute(95, "class", "mb-3");
                    form.AddMarkupContent(96, "<label class=\"small fw-bold\">Account Name</label> ");
                    form.OpenComponent<InputText>(97);
                    form.AddComponentParameter(98, "class", "form-control");
                    form.AddComponentParameter(99, "required", true);
                    form.AddComponentParameter(100, "Value", currentAccount.account_name);
                    form.AddComponentParameter(101, "ValueChanged", EventCallback.Factory.Create<string>(this, value => currentAccount.account_name = value));
                    form.AddComponentParameter(102, "ValueExpression", (Expression<Func<string>>)(() => currentAccount.account_name));
                    form.CloseComponent();
                    form.CloseElement();
                    form.AddMarkupContent(103, " ");

                    form.OpenElement(104, "div");
                    form.AddAttribute(105, "class", "mb-3");
                    form.AddMarkupContent(106, "<label class=\"small fw-bold\">Account Number</label> ");
                    form.OpenComponent<InputText>(107);
                    form.AddComponentParameter(108, "class", "form-control");
                    form.AddComponentParameter(109, "required", true);
                    form.AddComponentParameter(110, "Value", currentAccount.account_number);
                    form.AddComponentParameter(111, "ValueChanged", EventCallback.Factory.Create<string>(this, value => currentAccount.account_number = value));
                    form.AddComponentParameter(112, "ValueExpression", (Expression<Func<string>>)(() => currentAccount.account_number));
                    form.CloseComponent();
                    form.CloseElement();
                    form.AddMarkupContent(113, " ");

                    form.OpenElement(114, "div");
                    form.AddAttribute(115, "class", "row");
                    form.OpenElement(116, "div");
                    form.AddAttribute(117, "class", "col-md-6 mb-3");
                    form.AddMarkupContent(118, "<label class=\"small fw-bold\">Currency</label> ");
                    form.OpenComponent<InputText>(119);
                    form.AddComponentParameter(120, "class", "form-control");
                    form.AddComponentParameter(121, "Value", currentAccount.currency);
                    form.AddComponentParameter(122, "ValueChanged", EventCallback.Factory.Create<string>(this, value => currentAccount.currency = value));
                    form.AddComponentParameter(123, "ValueExpression", (Expression<Func<string>>)(() => currentAccount.currency));
                    form.CloseComponent();
                    form.CloseElement();
                    form.AddMarkupContent(124, " ");

                    form.OpenElement(125, "div");
                    form.AddAttribute(126, "class", "col-md-6 mb-3 d-flex align-items-end");
                    form.OpenElement(127, "div");
                    form.AddAttribute(128, "class", "form-check");
                    // The id "isDefault" matches the label's for attribute, so clicking "Set as
                    // Default" toggles the checkbox.
                    form.OpenComponent<InputCheckbox>(129);
                    form.AddComponentParameter(130, "class", "form-check-input");
                    form.AddComponentParameter(131, "id", "isDefault");
                    form.AddComponentParameter(132, "Value", currentAccount.is_default);
                    form.AddComponentParameter(133, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => currentAccount.is_default = value));
                    form.AddComponentParameter(134, "ValueExpression", (Expression<Func<bool>>)(() => currentAccount.is_default));
                    form.CloseComponent();
                    form.AddMarkupContent(135, " ");
                    form.AddMarkupContent(136, "<label class=\"form-check-label\" for=\"isDefault\">Set as Default</label>");
                    form.CloseElement();
                    form.CloseElement();
                    form.CloseElement();
                    form.CloseElement();
                    form.AddMarkupContent(137, " ");
                    // The footer's Save Account button has type submit, which triggers the
                    // EditForm's submit and, if the form is valid, SaveAccount.
                    form.AddMarkupContent(138, "<div class=\"modal-footer\"><button type=\"button\" class=\"btn btn-secondary\" data-bs-toggle=\"modal\" data-bs-target=\"#branchDetailModal\">Close</button>\r\n                    <button type=\"submit\" class=\"btn btn-theme\">Save Account</button></div>");
                }));
                modal.CloseComponent();
                modal.CloseElement();
                modal.CloseElement();
                modal.CloseElement();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// When this task is still pending the framework renders once (the spinner) and renders
        /// again after it completes.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            await LoadDataAsync();
        }

        /// <summary>
        /// It does not render by itself, so callers rely on the render that follows their event or
        /// initialization.
        /// </summary>
        private async Task LoadDataAsync()
        {
            isLoading = true;
            var result = await BankAccountService.GetByCabangIdAsync(CabangId);
            // A failed result and a successful one with null Data both leave an empty list, so the
            // table shows no rows rather than stale ones.
            accounts = result.IsSuccess ? (result.Data ?? new List<PartnerBankAccountModels>()) : new List<PartnerBankAccountModels>();
            isLoading = false;
        }

        /// <summary>
        /// Keeps the list reference that TableCapsule passes in.
        /// </summary>
        private void OnSelectionChanged(List<PartnerBankAccountModels> items)
        {
            selectedAccounts = items;
        }

        private async Task OpenAddModal()
        {
            modalTitle = "Add New Bank Account";
            // Blank account for the current branch with currency IDR and the active flag set.
            // bank_account_id is left unset, so SaveAccount chooses create.
            currentAccount = new PartnerBankAccountModels { cabang_id = CabangId, currency = "IDR", is_active = true };
            // The form modal is shown first and the branch detail modal hidden second; SaveAccount
            // reverses this on success.
            await UI.ShowModalAsync("#bankFormModal");
            await UI.HideModalAsync("#branchDetailModal");
        }

        private async Task OpenEditModal(PartnerBankAccountModels item)
        {
            modalTitle = "Edit Bank Account";
            // Copies the row field by field into a new object, so typing in the form never changes
            // the row in accounts. Closing without saving leaves the table as it was, and the
            // table changes only after the reload in SaveAccount.
            currentAccount = new PartnerBankAccountModels
            {
                bank_account_id = item.bank_account_id,
                cabang_id = item.cabang_id,
                bank_name = item.bank_name,
                account_name = item.account_name,
                account_number = item.account_number,
                currency = item.currency,
                is_default = item.is_default,
                is_active = item.is_active
            };
            await UI.ShowModalAsync("#bankFormModal");
            await UI.HideModalAsync("#branchDetailModal");
        }

        private async Task SaveAccount()
        {
            // An id of 0 marks a record not yet stored: an account from OpenAddModal goes to
            // CreateAsync, while one copied by OpenEditModal with id 12 goes to UpdateAsync.
            var res = currentAccount.bank_account_id == 0
                ? await BankAccountService.CreateAsync(currentAccount)
                : await BankAccountService.UpdateAsync(currentAccount);

            // On success the modals swap back, the list is reloaded from the service, and then the
            // service's message is shown.
            if (res.IsSuccess)
            {
                await UI.HideModalAsync("#bankFormModal");
                await UI.ShowModalAsync("#branchDetailModal");
                await LoadDataAsync();
                await UI.ShowSuccessAsync("Saved!", res.Message);
            }
            else
            {
                // On failure the form stays open with the user's input intact, so it can be
                // corrected and resubmitted.
                await UI.ShowErrorAsync("Failed", res.Message);
            }
        }

        /// <summary>
        /// Deletes one row after the user confirms; declining does nothing. The list is reloaded
        /// only when the service reports success; otherwise the message is shown and the table
        /// keeps its rows.
        /// </summary>
        private async Task ConfirmDelete(PartnerBankAccountModels item)
        {
            var confirm = await UI.ConfirmAsync("Delete Account", "Are you sure?", "Ya, Lanjutkan", true);
            if (confirm)
            {
                var res = await BankAccountService.DeleteAsync(item.bank_account_id);
                if (res.IsSuccess)
                {
                    await LoadDataAsync();
                    await UI.ShowSuccessAsync("Deleted", res.Message);
                }
                else
                {
                    await UI.ShowErrorAsync("Failed", res.Message);
                }
            }
        }

        /// <summary>
        /// Deletes the selected accounts one at a time, in selection order, each awaited before the
        /// next; any failure messages are shown together instead of the success message.
        /// </summary>
        private async Task ConfirmBulkDelete()
        {
            var confirm = await UI.ConfirmAsync("Bulk Delete", $"Delete {selectedAccounts.Count} accounts?", "Ya, Lanjutkan", true);
            if (confirm)
            {
                var errors = new List<string>();
                // Failures do not stop the loop. If two of five deletes fail, three accounts are
                // removed and both messages are collected.
                foreach (var item in selectedAccounts)
                {
                    var res = await BankAccountService.DeleteAsync(item.bank_account_id);
                    if (!res.IsSuccess) errors.Add(res.Message);
                }
                // The reload runs whatever the outcome, so accounts deleted before or after a
                // failure drop out of the table.
                await LoadDataAsync();
                // Collected messages are joined with "; ", so failures "A" and "B" display as "A;
                // B".
                if (errors.Count == 0)
                    await UI.ShowSuccessAsync("Success", "Bulk delete completed.");
                else
                    await UI.ShowErrorAsync("Gagal", string.Join("; ", errors));
            }
        }
    }
}
