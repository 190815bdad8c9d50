/*
 * Shows and edits one partner's legal and tax profile in a card built directly in the render tree.
 * On initialization the profile is fetched by PartnerId; until that finishes only a spinner
 * renders, and if the fetch fails an empty model tied to PartnerId is used instead. Inputs and the
 * Save item stay disabled until Edit sets isEditing. Save sends the whole model to the service and
 * reloads it on success. Delete asks for confirmation first and then resets to an empty model
 * without reloading.
 */
using CreditLife.Common;
using CreditLife.Helpers;
using CreditLife.Models.Partner;
using CreditLife.Services.Partner;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace CreditLife.Components.Pages.Partner
{
    public class PartnerCompany : ComponentBase
    {
        [Parameter] public int PartnerId { get; set; }
        [Inject] private UiHelperService UI { get; set; } = default!;
        [Inject] private PartnerCompanyServices CompanyService { get; set; } = default!;

        /// <summary>
        /// Holds the form data and is replaced as a whole by load, save-reload and delete, so the
        /// inputs always read from the current instance.
        /// </summary>
        private PartnerCompanyModels model = new();
        /// <summary>
        /// Controls both the disabled state of each input and the dropdown Save item; only
        /// EnableEdit sets it true, and a successful save or delete sets it false.
        /// </summary>
        private bool isEditing = false;
        /// <summary>
        /// Starts true so the first render, which happens before the fetch completes, shows only
        /// the spinner.
        /// </summary>
        private bool isLoading = true;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (isLoading)
            {
                builder.AddMarkupContent(0, "<div class=\"d-flex justify-content-center py-4\"><div class=\"spinner-border text-theme\" role=\"status\"></div></div>");
                return;
            }

            builder.OpenElement(1, "div");
            builder.AddAttribute(2, "class", "card border-0 rounded-3 shadow-sm");

            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "card-header bg-white pt-3 d-flex justify-content-between align-items-center");
            builder.AddMarkupContent(5, "<h5 class=\"text-theme fw-bold mb-0\">Legal & Tax Profile</h5>");

            // The dropdown gives Edit, Save and Delete, separated by a divider; the three
            // CloseElement calls after Delete close the ul, the dropdown div and the card header
            // in that order.
            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "dropdown");
            builder.AddMarkupContent(8, "<button class=\"btn btn-sm btn-outline-theme\" type=\"button\" data-bs-toggle=\"dropdown\"><i class=\"fas fa-cog\"></i></button>");

            builder.OpenElement(9, "ul");
            builder.AddAttribute(10, "class", "dropdown-menu dropdown-menu-end");

            builder.OpenElement(11, "li");
            builder.OpenElement(12, "button");
            builder.AddAttribute(13, "class", "dropdown-item");
            builder.AddAttribute(14, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, EnableEdit));
            builder.AddMarkupContent(15, "<i class=\"fas fa-edit me-2\"></i>Edit");
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(16, "li");
            builder.OpenElement(17, "button");
            builder.AddAttribute(18, "class", "dropdown-item text-primary");
            builder.AddAttribute(19, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, HandleSave));
            // Save is disabled while not editing, so it cannot run before Edit is chosen.
            builder.AddAttribute(20, "disabled", !isEditing);
            builder.AddMarkupContent(21, "<i class=\"fas fa-save me-2\"></i>Save");
            builder.CloseElement();
            builder.CloseElement();

            builder.AddMarkupContent(22, "<li><hr class=\"dropdown-divider\"></li>");

            builder.OpenElement(23, "li");
            builder.OpenElement(24, "button");
            builder.AddAttribute(25, "class", "dropdown-item text-danger");
            builder.AddAttribute(26, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, HandleDelete));
            builder.AddMarkupContent(27, "<i class=\"fas fa-trash-alt me-2\"></i>Delete");
            builder.CloseElement();
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(28, "div");
            builder.AddAttribute(29, "class", "card-body");
            // The EditForm binds to the current model, and a valid submit runs the same HandleSave
            // as the dropdown item.
            builder.OpenComponent<EditForm>(30);
            builder.AddComponentParameter(31, "Model", model);
            builder.AddComponentParameter(32, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, HandleSave));
            // The form's EditContext argument is ignored; the fields read from and write to model
            // directly.
            builder.AddComponentParameter(33, "ChildContent", (RenderFragment<EditContext>)(context => fieldsBuilder => RenderFields(fieldsBuilder)));
            builder.CloseComponent();
            builder.CloseElement();

            builder.CloseElement();
        }

        private void RenderFields(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "row g-3");

            // Each field gets its own region sequence number from 2 to 8, so the fixed numbers
            // used inside AddField do not clash between fields.
            AddField<string, InputText>(builder, 2, "col-md-6", "Company Group", model.company_group, value => model.company_group = value, () => model.company_group);
            AddField<string, InputText>(builder, 3, "col-md-6", "Company Type", model.company_type, value => model.company_type = value, () => model.company_type);
            AddField<string, InputText>(builder, 4, "col-md-6", "Business License No", model.business_license_no, value => model.business_license_no = value, () => model.business_license_no);
            AddField<string, InputText>(builder, 5, "col-md-6", "License Place", model.business_license_place, value => model.business_license_place = value, () => model.business_license_place);
            AddField<DateTime?, InputDate<DateTime?>>(builder, 6, "col-md-6", "License Date", model.business_license_date, value => model.business_license_date = value, () => model.business_license_date);
            AddField<decimal?, InputNumber<decimal?>>(builder, 7, "col-md-6", "Annual Income", model.annual_income, value => model.annual_income = value, () => model.annual_income);
            AddField<string, InputText>(builder, 8, "col-12", "Source of Income", model.source_of_income, value => model.source_of_income = value, () => model.source_of_income);

            builder.CloseElement();
        }

        /// <summary>
        /// The constraint limits TInput to input components over TValue, such as InputText for
        /// string or InputNumber&lt;decimal?&gt; for decimal?.
        /// </summary>
        private void AddField<TValue, TInput>(RenderTreeBuilder builder, int sequence, string columnClass, string label, TValue value, Action<TValue> setValue, Expression<Func<TValue>> valueExpression)
            where TInput : InputBase<TValue>
        {
            // The region scopes the inner sequence numbers 0 to 8, so every call can reuse them
            // and stay distinct in diffing.
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", columnClass);
            builder.AddMarkupContent(2, $"<label class=\"form-label fw-bold small\">{label}</label>");
            builder.OpenComponent<TInput>(3);
            builder.AddComponentParameter(4, "class", "form-control");
            // "class" and "disabled" are not declared input parameters, so they reach the rendered
            // input as extra attributes.
            builder.AddComponentParameter(5, "disabled", !isEditing);
            builder.AddComponentParameter(6, "Value", value);
            // The setter writes the typed value back into the model property, for example a typed
            // amount into annual_income.
            builder.AddComponentParameter(7, "ValueChanged", EventCallback.Factory.Create(this, setValue));
            // The expression names the bound property, which the input uses to identify its field
            // in the EditContext.
            builder.AddComponentParameter(8, "ValueExpression", valueExpression);
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseRegion();
        }

        protected override async Task OnInitializedAsync()
        {
            await LoadDataAsync();
        }
        private async Task LoadDataAsync()
        {
            // Also runs after a successful save, so a reload sets the flag again before fetching.
            isLoading = true;
            // Memanggil data profil berdasarkan PartnerId yang di-pass dari pemanggil
            var result = await CompanyService.GetByPartnerIdAsync(PartnerId);

            if (result.IsSuccess)
            {
                // On success the fetched data replaces the model, including the partner_id that
                // delete will use later.
                model = result.Data;
            }
            else
            {
                // Jika data belum ada, siapkan model baru dengan ID referensi
                model = new PartnerCompanyModels { partner_id = PartnerId };
            }
            // Cleared on both branches, so a failed fetch still shows the form.
            isLoading = false;
        }

        private void EnableEdit() => isEditing = true;

        /// <summary>
        /// The full model is sent whether or not any field changed.
        /// </summary>
        private async Task HandleSave()
        {
            var result = await CompanyService.SaveProfileAsync(model);
            if (result.IsSuccess)
            {
                // Editing is turned off before the message appears, so the inputs lock as soon as
                // the save succeeds.
                isEditing = false;
                await UI.ShowSuccessAsync("Berhasil", result.Message);
                // Reloads so the form shows the stored profile after the save.
                await LoadDataAsync();
            }
            else
            {
                await UI.ShowErrorAsync("Gagal Menyimpan", result.Message);
            }
        }

        private async Task HandleDelete()
        {
            // Nothing is deleted unless the dialog returns true.
            var confirm = await UI.ConfirmAsync("Hapus Profil", "Yakin ingin menghapus data ini?", "Ya, Lanjutkan", true);
            if (confirm)
            {
                // Deletes by the model's partner_id rather than by PartnerId.
                var result = await CompanyService.DeleteAsync(model.partner_id);
                if (result.IsSuccess)
                {
                    await UI.ShowSuccessAsync("Berhasil", "Data profil telah dihapus.");
                    // The form is reset locally to an empty model for the same partner, ready for
                    // new data without another fetch.
                    model = new PartnerCompanyModels { partner_id = PartnerId };
                    isEditing = false;
                }
                else
                {
                    await UI.ShowErrorAsync("Gagal", result.Message);
                }
            }
        }
    }
}
