/*
 * A routed Blazor page that lists rate records in a table and lets the user create, edit, toggle
 * the status of, and bulk-deactivate them. Its markup is built by hand in BuildRenderTree, which
 * renders the shared table with toolbar, column and per-row action fragments, then a modal that
 * holds an EditForm bound to currentRate. Rows come from RateService into allRates on start-up and
 * again after a successful save, a successful toggle, or any confirmed bulk run. The table hands
 * the selection back into selectedRates, and that selection drives the bulk button. The open
 * handlers set isEditMode and replace currentRate before showing the modal, and SaveRate reads
 * isEditMode to choose between update and create.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web; // Wajib untuk PageTitle
using CreditLife.Components.Shared;
using CreditLife.Models.Setup.Product;
using CreditLife.Services.Setup.Product;
using CreditLife.Helpers;

namespace CreditLife.Components.Pages.Setup.Product
{
    [Route("/creditlife/setup/product/rate")]
    [Layout(typeof(Layout.MainLayout))]
    [RateMaster.InteractiveServerRenderMode]
    public class RateMaster : ComponentBase
    {
        /// <summary>
        /// The null! initialisers only silence nullable warnings. Injection fills these before
        /// OnInitializedAsync runs.
        /// </summary>
        [Inject] private UiHelperService UI { get; set; } = null!;
        [Inject] private RateMasterServices RateService { get; set; } = null!;

        /// <summary>
        /// Handed to the table as Items. LoadDataAsync replaces the whole list rather than editing
        /// it, so each reload gives the table a new reference.
        /// </summary>
        private List<RateMasterModels> allRates = new();
        /// <summary>
        /// Filled only by the table's SelectedItemsChanged callback. While it has items, the
        /// toolbar shows the bulk button, and ConfirmBulkDelete works through exactly this list.
        /// </summary>
        private List<RateMasterModels> selectedRates = new();

        // Form Model State
        private RateMasterModels currentRate = new();
        /// <summary>
        /// Shown in the modal header. Each open handler sets it before the modal is shown.
        /// </summary>
        private string modalTitle = "Create Rate";
        /// <summary>
        /// Set by the two open handlers. SaveRate reads it to decide between UpdateRateAsync and
        /// CreateRateAsync.
        /// </summary>
        private bool isEditMode = false;

        /// <summary>
        /// Because this awaits the service, Blazor may render once with the empty initial list and
        /// render again when loading finishes.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            await LoadDataAsync();
        }

        #region RENDER
        /// <summary>
        /// Sequence numbers are fixed literals so the diffing algorithm can match frames between
        /// renders. The region at 14 gives the modal its own numbering, so RenderFormModal can
        /// start again from 0.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PageTitle>(0);
            // PageTitle takes its text through ChildContent, so the title is passed as a small
            // fragment that writes the string.
            builder.AddComponentParameter(1, "ChildContent", (RenderFragment)(title => title.AddContent(0, "Claps - Rate Maintenance")));
            builder.CloseComponent();

            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "container-fluid px-lg-4 py-4");
            // Markup content is inserted as raw HTML, not encoded text. That is why the heading
            // block can be written as one literal string.
            builder.AddMarkupContent(4, "<div class=\"d-flex flex-column flex-lg-row align-items-center justify-content-between mb-4 px-2\"><div><h3 class=\"fw-bold mb-1\" style=\"color: #1e293b;\">Rate Management</h3>\r\n            <p class=\"text-muted small mb-0\">Kelola master data parameter tarif rate premi independen.</p></div></div>");

            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "d-block rounded-3 shadow-sm border");
            builder.OpenComponent<TableCapsule<RateMasterModels>>(7);
            builder.AddComponentParameter(8, "Items", allRates);
            // Creating callbacks with this as the receiver makes the page re-render after the
            // handler finishes.
            builder.AddComponentParameter(9, "OnExport", EventCallback.Factory.Create(this, HandleExport));
            builder.AddComponentParameter(10, "SelectedItemsChanged", EventCallback.Factory.Create<List<RateMasterModels>>(this, OnSelectionChanged));
            // Method groups are converted to RenderFragment and RenderFragment<T> delegates. The
            // table invokes them for the toolbar, the column definitions and each row's action
            // buttons.
            builder.AddComponentParameter(11, "ToolbarActions", (RenderFragment)RenderToolbar);
            builder.AddComponentParameter(12, "ChildContent", (RenderFragment)RenderColumns);
            builder.AddComponentParameter(13, "ActionsTemplate", (RenderFragment<RateMasterModels>)RenderActions);
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenRegion(14);
            RenderFormModal(builder);
            builder.CloseRegion();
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

            // The bulk button appears only while the selection is non-empty. Its frames keep fixed
            // sequence numbers, so skipping the block does not disturb the diff of the two buttons
            // before it.
            if (selectedRates.Any())
            {
                builder.OpenElement(8, "button");
                builder.AddAttribute(9, "class", "btn btn-danger shadow-sm rounded-3");
                builder.AddAttribute(10, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ConfirmBulkDelete));
                builder.AddMarkupContent(11, "<i class=\"fas fa-trash-alt\"></i> (");
                // The count is written after the icon markup. With three rows selected, the button
                // reads "(3)" beside the trash icon.
                builder.AddContent(12, selectedRates.Count);
                builder.AddContent(13, ")");
                builder.CloseElement();
            }
        }

        private void RenderColumns(RenderTreeBuilder builder)
        {
            // Each lambda takes a row and returns a fragment for that cell, matching the
            // RenderFragment<RateMasterModels> that AddColumn expects.
            AddColumn(builder, 0, "KODE RATE", item => cell =>
            {
                cell.OpenElement(0, "code");
                cell.AddAttribute(1, "class", "text-primary bg-light px-2 py-1 rounded fw-bold");
                cell.OpenElement(2, "a");
                // The link path uses the lowercased code, so a code of RATE_AJK_01 links to
                // /creditlife/setup/product/rate/rate_ajk_01. ToLower is called directly, so
                // rate_code must be non-null on every loaded row.
                cell.AddAttribute(3, "href", "/creditlife/setup/product/rate/" + item.rate_code.ToLower());
                cell.AddAttribute(4, "class", "text-decoration-none");
                cell.AddContent(5, item.rate_code);
                cell.CloseElement();
                cell.CloseElement();
            });

            AddColumn(builder, 1, "NAMA RATE", item => cell =>
            {
                cell.OpenElement(0, "span");
                cell.AddAttribute(1, "class", "fw-semibold");
                cell.AddContent(2, item.rate_name);
                cell.CloseElement();
            });

            AddColumn(builder, 2, "PERIODE EFEKTIF", item => cell =>
            {
                cell.OpenElement(0, "div");
                cell.AddAttribute(1, "class", "small fw-medium");
                cell.AddMarkupContent(2, "<i class=\"fas fa-calendar-check text-success me-1\"></i> ");
                // The format gives a two-digit day, the abbreviated month name of the current
                // culture and a four-digit year.
                cell.AddContent(3, item.effective_date.ToString("dd MMM yyyy"));
                cell.CloseElement();
                cell.OpenElement(4, "div");
                cell.AddAttribute(5, "class", "small text-muted mt-1");
                cell.AddMarkupContent(6, "<i class=\"fas fa-calendar-times text-danger me-1\"></i> ");
                // A missing expiry date shows the open-ended label instead of a date.
                cell.AddContent(7, item.expired_date.HasValue ? item.expired_date.Value.ToString("dd MMM yyyy") : "Selamanya");
                cell.CloseElement();
            });

            AddColumn(builder, 3, "DIPERBARUI PADA", item => cell =>
            {
                cell.OpenElement(0, "div");
                cell.AddAttribute(1, "class", "small");
                cell.AddContent(2, item.updated_at.ToString("dd MMM yyyy HH:mm"));
                cell.CloseElement();
                cell.OpenElement(3, "div");
                cell.AddAttribute(4, "class", "small text-muted");
                cell.AddContent(5, "oleh ");
                cell.AddContent(6, item.updated_by);
                cell.CloseElement();
            });

            AddColumn(builder, 4, "STATUS", item => cell =>
            {
                cell.OpenElement(0, "span");
                // The colour word is chosen twice from is_active. An active row gets "badge
                // bg-success bg-opacity-10 text-success rounded-pill px-3 py-2".
                cell.AddAttribute(1, "class", "badge " + (item.is_active ? "bg-success" : "bg-danger") + " bg-opacity-10 text-" + (item.is_active ? "success" : "danger") + " rounded-pill px-3 py-2");
                cell.AddContent(2, item.is_active ? "ACTIVE" : "INACTIVE");
                cell.CloseElement();
            });
        }

        /// <summary>
        /// Each column is wrapped in its own region so that the inner frames can always number from
        /// 0, while the outer sequence passed in keeps the columns distinct.
        /// </summary>
        private static void AddColumn(RenderTreeBuilder builder, int sequence, string title, RenderFragment<RateMasterModels> cellTemplate)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<TableColumn<RateMasterModels>>(0);
            builder.AddComponentParameter(1, "Title", title);
            builder.AddComponentParameter(2, "CellTemplate", cellTemplate);
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// Returns a new fragment for each row. The click lambdas capture that row's item, so each
        /// pair of buttons acts on its own record.
        /// </summary>
        private RenderFragment RenderActions(RateMasterModels item) => builder =>
        {
            builder.OpenElement(0, "button");
            builder.AddAttribute(1, "class", "btn btn-sm btn-light border text-warning");
            builder.AddAttribute(2, "title", "Edit");
            builder.AddAttribute(3, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OpenEditModal(item)));
            builder.AddMarkupContent(4, "<i class=\"fas fa-pencil-alt\"></i>");
            builder.CloseElement();

            builder.OpenElement(5, "button");
            builder.AddAttribute(6, "class", "btn btn-sm btn-light border text-danger");
            builder.AddAttribute(7, "title", "Ubah Status");
            builder.AddAttribute(8, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ConfirmToggleStatus(item)));
            builder.OpenElement(9, "i");
            // The icon shows the action the button will take: a ban icon for an active row and a
            // check icon for an inactive one.
            builder.AddAttribute(10, "class", "fas " + (item.is_active ? "fa-ban" : "fa-check"));
            builder.CloseElement();
            builder.CloseElement();
        };

        private void RenderFormModal(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "modal fade");
            // The id must match the "#rateFormModal" selector that the open, save and close paths
            // pass to UI.ShowModalAsync and HideModalAsync.
            builder.AddAttribute(2, "id", "rateFormModal");
            builder.AddAttribute(3, "tabindex", "-1");
            builder.AddAttribute(4, "aria-hidden", "true");
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "modal-dialog modal-dialog-centered modal-lg");
            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "modal-content border-0 shadow-lg");
            builder.AddAttribute(9, "style", "border-radius: 16px;");

            builder.OpenElement(10, "div");
            builder.AddAttribute(11, "class", "modal-header bg-theme text-white px-4 py-3");
            builder.OpenElement(12, "div");
            builder.OpenElement(13, "h5");
            builder.AddAttribute(14, "class", "modal-title fw-bold mb-0");
            builder.AddContent(15, modalTitle);
            builder.CloseElement();
            builder.AddMarkupContent(16, "<small class=\"text-white text-opacity-75\">Pastikan informasi rate premi terisi dengan benar.</small>");
            builder.CloseElement();
            // Dismissing through data-bs-dismiss closes the dialog without calling component code.
            // An edited currentRate is then left as it is until the next open handler replaces it.
            builder.AddMarkupContent(17, "<button type=\"button\" class=\"btn-close btn-close-white\" data-bs-dismiss=\"modal\"></button>");
            builder.CloseElement();

            // EditForm builds a new EditContext whenever the Model reference changes. Because each
            // open handler assigns a fresh currentRate, validation state starts clean on every
            // open.
            builder.OpenComponent<EditForm>(18);
            builder.AddComponentParameter(19, "Model", currentRate);
            // SaveRate runs only after validation passes. Invalid input keeps the modal open and
            // shows the field messages.
            builder.AddComponentParameter(20, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, SaveRate));
            builder.AddComponentParameter(21, "ChildContent", (RenderFragment<EditContext>)RenderFormBody);
            builder.CloseComponent();

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        private RenderFragment RenderFormBody(EditContext context) => builder =>
        {
            // Validates currentRate against the data annotation attributes on RateMasterModels,
            // which feed the ValidationMessage elements below.
            builder.OpenComponent<DataAnnotationsValidator>(0);
            builder.CloseComponent();

            builder.OpenElement(1, "div");
            builder.AddAttribute(2, "class", "modal-body p-4");
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "row g-3");

            AddField(builder, 5, "col-md-6", "Kode Rate", field =>
            {
                // The Value, ValueChanged and ValueExpression trio is what @bind-Value would
                // produce. Each change writes straight into currentRate.
                AddInput<InputText, string>(field, 0, "form-control text-uppercase", "Contoh: RATE_AJK_01",
                    currentRate.rate_code, value => currentRate.rate_code = value, () => currentRate.rate_code);
                AddValidation(field, 1, () => currentRate.rate_code);
            });

            AddField(builder, 6, "col-md-6", "Nama Rate", field =>
            {
                AddInput<InputText, string>(field, 0, "form-control", "Contoh: Tarif Standar AJK",
                    currentRate.rate_name, value => currentRate.rate_name = value, () => currentRate.rate_name);
                AddValidation(field, 1, () => currentRate.rate_name);
            });

            AddField(builder, 7, "col-md-6", "Tanggal Efektif", field =>
            {
                // The effective date uses the non-nullable type, so it always holds a value. The
                // expiry field below uses DateTime?, so it can be cleared to null.
                AddInput<InputDate<DateTime>, DateTime>(field, 0, "form-control", null,
                    currentRate.effective_date, value => currentRate.effective_date = value, () => currentRate.effective_date);
                AddValidation(field, 1, () => currentRate.effective_date);
            });

            AddField(builder, 8, "col-md-6", "Tanggal Kadaluarsa (Opsional)", field =>
            {
                AddInput<InputDate<DateTime?>, DateTime?>(field, 0, "form-control", null,
                    currentRate.expired_date, value => currentRate.expired_date = value, () => currentRate.expired_date);
                AddValidation(field, 1, () => currentRate.expired_date);
            });

            AddField(builder, 9, "col-12", "Deskripsi (Opsional)", field =>
            {
                // The text area is built inline because AddInput has no rows parameter. The
                // ValueExpression is still passed so the field is tracked by the EditContext.
                field.OpenComponent<InputTextArea>(0);
                field.AddComponentParameter(1, "class", "form-control");
                field.AddComponentParameter(2, "rows", "2");
                field.AddComponentParameter(3, "placeholder", "Catatan tambahan untuk rate ini...");
                field.AddComponentParameter(4, "Value", currentRate.description);
                field.AddComponentParameter(5, "ValueChanged", EventCallback.Factory.Create<string>(this, value => currentRate.description = value));
                field.AddComponentParameter(6, "ValueExpression", (Expression<Func<string>>)(() => currentRate.description));
                field.CloseComponent();
            });

            AddField(builder, 10, "col-12", "Status", field =>
            {
                // InputSelect<bool> parses the "true" and "false" option values back into the
                // boolean.
                AddInput<InputSelect<bool>, bool>(field, 0, "form-select", null,
                    currentRate.is_active, value => currentRate.is_active = value, () => currentRate.is_active,
                    options => options.AddMarkupContent(0, "<option value=\"true\">ACTIVE</option>\r\n<option value=\"false\">INACTIVE</option>"));
            });

            builder.CloseElement();
            builder.CloseElement();

            // The Simpan button is a submit button inside the EditForm, so clicking it runs
            // validation and then SaveRate.
            builder.AddMarkupContent(11, "<div class=\"modal-footer bg-light px-4 py-3\"><button type=\"button\" class=\"btn btn-light\" data-bs-dismiss=\"modal\">Batal</button>\r\n                    <button type=\"submit\" class=\"btn btn-theme\">Simpan</button></div>");
        };

        /// <summary>
        /// Renders a column div with a label, then invokes the content fragment inline inside the
        /// same div.
        /// </summary>
        private static void AddField(RenderTreeBuilder builder, int sequence, string columnClass, string label, RenderFragment content)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", columnClass);
            builder.OpenElement(2, "label");
            builder.AddAttribute(3, "class", "form-label fw-semibold small text-secondary");
            builder.AddContent(4, label);
            builder.CloseElement();
            builder.AddContent(5, content);
            builder.CloseElement();
            builder.CloseRegion();
        }

        /// <summary>
        /// Generic builder for the bound input components. Placeholder and child content are added
        /// only when given. Their sequence numbers are then skipped, which is allowed because
        /// sequences need only increase.
        /// </summary>
        private void AddInput<TComponent, TValue>(RenderTreeBuilder builder, int sequence, string cssClass, string? placeholder,
            TValue value, Action<TValue> onChange, Expression<Func<TValue>> valueExpression, RenderFragment? childContent = null)
            where TComponent : IComponent
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<TComponent>(0);
            builder.AddComponentParameter(1, "class", cssClass);
            // The date and select fields pass null here, so they get no placeholder attribute.
            if (placeholder != null) builder.AddComponentParameter(2, "placeholder", placeholder);
            builder.AddComponentParameter(3, "Value", value);
            builder.AddComponentParameter(4, "ValueChanged", EventCallback.Factory.Create<TValue>(this, onChange));
            builder.AddComponentParameter(5, "ValueExpression", valueExpression);
            if (childContent != null) builder.AddComponentParameter(6, "ChildContent", childContent);
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// The For expression must point at the same member as the input's ValueExpression, or the
        /// message will not find that field's errors.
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
        #endregion

        #region LOAD DATA
        private async Task LoadDataAsync()
        {
            // Rates of any status are loaded, so a rate toggled to inactive stays in the table with
            // the INACTIVE badge and can be reactivated.
            allRates = await RateService.GetAllRatesAsync(onlyActive: false);
        }
        #endregion

        #region TABLE CONFIG & ACTIONS

        private void OnSelectionChanged(List<RateMasterModels> items)
        {
            // The table's list reference is stored as given. The bulk action later iterates this
            // same list.
            selectedRates = items;
        }

        // Buka Form Create
        private async Task OpenCreateModal()
        {
            // A new rate starts active, with today's date as its effective date. Every other field
            // keeps the model's defaults.
            isEditMode = false;
            modalTitle = "Create New Rate";
            currentRate = new RateMasterModels
            {
                effective_date = DateTime.Today,
                is_active = true
            };
            // The state is set before the await. When the handler yields, the re-render already
            // shows the new title and blank form.
            await UI.ShowModalAsync("#rateFormModal");
        }

        // Buka Form Edit
        private async Task OpenEditModal(RateMasterModels item)
        {
            isEditMode = true;
            // The title uses the rate name taken from the table row, not from the copy below.
            modalTitle = $"Update: {item.rate_name}";

            // Copy data ke currentRate agar jika dicancel tidak merubah data di tabel secara realtime
            currentRate = new RateMasterModels
            {
                rate_id = item.rate_id,
                rate_code = item.rate_code,
                rate_name = item.rate_name,
                effective_date = item.effective_date,
                expired_date = item.expired_date,
                description = item.description,
                is_active = item.is_active
            };
            // The copy includes rate_id, which UpdateRateAsync receives along with the edited
            // fields.
            await UI.ShowModalAsync("#rateFormModal");
        }

        // Simpan Data (Call Service)
        private async Task SaveRate()
        {
            // Value otomatis di uppercase agar seragam
            currentRate.rate_code = currentRate.rate_code.ToUpper();

            (bool Success, string Message) res;

            // The mode was fixed when the modal was opened. Edit sends the copied record with its
            // rate_id; create sends the new model.
            if (isEditMode)
                res = await RateService.UpdateRateAsync(currentRate);
            else
                res = await RateService.CreateRateAsync(currentRate);

            // On success the modal closes, the table reloads, then the message appears. On failure
            // the modal stays open with the entered values so they can be corrected.
            if (res.Success)
            {
                await UI.HideModalAsync("#rateFormModal");
                await LoadDataAsync();
                await UI.ShowSuccessAsync("Tersimpan!", res.Message);
            }
            else
            {
                await UI.ShowErrorAsync("Gagal!", res.Message);
            }
        }

        // Logic Ubah Status (Aktif <-> Inactive)
        private async Task ConfirmToggleStatus(RateMasterModels item)
        {
            // The fourth argument is the danger flag. It follows the row's current status, so
            // deactivating gets the danger styling.
            bool confirm = await UI.ConfirmAsync(
                "Ubah Status",
                $"Yakin ingin mengubah status '{item.rate_code}'?",
                "Ya, Lanjutkan",
                item.is_active); // Warna merah jika sedang aktif (mau dinonaktifkan)

            if (confirm)
            {
                // Only the id is sent, and the service decides the new status. The table is
                // reloaded only when the call succeeds.
                var res = await RateService.ToggleStatusAsync(item.rate_id);
                if (res.Success)
                {
                    await LoadDataAsync();
                    await UI.ShowSuccessAsync("Berhasil", res.Message);
                }
                else await UI.ShowErrorAsync("Gagal", res.Message);
            }
        }

        // Logic Bulk Action
        private async Task ConfirmBulkDelete()
        {
            // The count in the prompt is the full selection, including rows that are already
            // inactive.
            bool confirm = await UI.ConfirmAsync(
                "Ubah Status Massal",
                $"Yakin ingin menonaktifkan {selectedRates.Count} data?",
                "Ya, Lanjutkan",
                isDanger: true);

            if (confirm)
            {
                // Only active rows are toggled, so running the action never reactivates an
                // inactive one. Failed calls are reported together instead of the success message.
                var errors = new List<string>();
                // The calls run one after another in selection order. With three rows selected and
                // one of them inactive, two toggle calls are made.
                foreach (var item in selectedRates)
                {
                    if (item.is_active)
                    {
                        var res = await RateService.ToggleStatusAsync(item.rate_id);
                        if (!res.Success) errors.Add(res.Message);
                    }
                }
                // The reload runs even when some calls failed, so the table shows the rows that
                // were changed.
                await LoadDataAsync();
                // Messages from failed calls are joined with "; " into a single error dialog.
                if (errors.Count == 0)
                    await UI.ShowSuccessAsync("Berhasil", "Data berhasil diproses.");
                else
                    await UI.ShowErrorAsync("Gagal", string.Join("; ", errors));
            }
        }

        /// <summary>
        /// Both handlers only show an info message through the success dialog. No upload or export
        /// happens here.
        /// </summary>
        private async Task OpenUploadModal() => await UI.ShowSuccessAsync("Info", "Fitur Upload Rate akan segera hadir!");
        private async Task HandleExport() => await UI.ShowSuccessAsync("Info", "Download Data terpicu!");

        #endregion

        private sealed class InteractiveServerRenderModeAttribute : RenderModeAttribute
        {
            public override IComponentRenderMode Mode => RenderMode.InteractiveServer;
        }
    }
}
