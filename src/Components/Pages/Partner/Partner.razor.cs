/*
 * A Blazor page that lists partners and creates or edits them through one shared modal dialog. On
 * first render it loads the full partner list. The open-create and open-edit methods fill
 * currentPartner, set isEditMode and show "#partnerModal". SavePartner then reads that flag to
 * choose between update and create. After a successful save or status toggle the list is fetched
 * again, and any failure shows the service's message in an error dialog.
 */
using CreditLife.Helpers;
using CreditLife.Models.Partner;
using CreditLife.Services.Partner;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace CreditLife.Components.Pages.Partner
{

    [Layout(typeof(Layout.MainLayout))]
    public partial class Partner : ComponentBase
    {
        [Inject] private UiHelperService UI { get; set; } = null!;
        [Inject] private PartnerServices PartnerService { get; set; } = null!;

        private List<PartnerModels> allPartners = new();
        private PartnerModels currentPartner = new();
        private bool isEditMode = false;
        private string modalTitle = "Create Partner";

        protected override async Task OnInitializedAsync() => await LoadData();

        private async Task LoadData()
        {
            var result = await PartnerService.GetFullPartnerListAsync();
            // If the load fails, the existing list is kept; a null Data on success becomes an
            // empty list.
            if (result.IsSuccess)
                allPartners = result.Data ?? new List<PartnerModels>();
        }

        /// <summary>
        /// Matches when the search text appears anywhere in the partner name or code, ignoring
        /// case, so "acme" matches "ACME Ltd".
        /// </summary>
        private bool SearchFilter(PartnerModels item, string search) =>
            item.partner_name.Contains(search, StringComparison.OrdinalIgnoreCase) ||
            item.partner_code.Contains(search, StringComparison.OrdinalIgnoreCase);

        private async Task OpenCreateModal()
        {
            // New partners start out active.
            currentPartner = new PartnerModels { is_active = true };
            isEditMode = false;
            modalTitle = "Create New Partner";
            await UI.ShowModalAsync("#partnerModal");
        }

        private async Task OpenEditModal(PartnerModels item)
        {
            // Copies the fields into a fresh object, so edits in the modal leave the listed item
            // untouched until a save succeeds and the list is reloaded.
            currentPartner = new PartnerModels
            {
                partner_id = item.partner_id,
                partner_code = item.partner_code,
                partner_name = item.partner_name,
                short_name = item.short_name,
                partner_type = item.partner_type,
                profile_type = item.profile_type,
                line_of_business = item.line_of_business,
                hs_code = item.hs_code,
                business_type_code = item.business_type_code,
                is_active = item.is_active
            };
            isEditMode = true;
            modalTitle = $"Update: {item.partner_name}";
            await UI.ShowModalAsync("#partnerModal");
        }

        private async Task SavePartner()
        {
            // isEditMode, set by whichever open method ran last, decides whether this is an update
            // or a create.
            var res = isEditMode
                ? await PartnerService.UpdatePartnerAsync(currentPartner)
                : await PartnerService.CreatePartnerAsync(currentPartner);

            if (res.IsSuccess)
            {
                await UI.HideModalAsync("#partnerModal");
                await LoadData();
                await UI.ShowSuccessAsync("Success", res.Message);
            }
            else
            {
                await UI.ShowErrorAsync("Error", res.Message);
            }
        }

        private async Task ToggleStatus(PartnerModels item)
        {
            // Only the id is sent and the local item is not changed; the reload afterwards shows
            // the new status.
            var res = await PartnerService.ToggleStatusAsync(item.partner_id);
            if (res.IsSuccess)
            {
                await LoadData();
                await UI.ShowSuccessAsync("Success", res.Message);
            }
            else
            {
                await UI.ShowErrorAsync("Error", res.Message);
            }
        }
    }
}
