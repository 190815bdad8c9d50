/*
 * Lists the licences of one branch, chosen by CabangId, and lets the user add, edit, delete and
 * bulk delete them through LicenseService. Every successful change reloads the list with
 * LoadDataAsync instead of patching it locally. Add and edit share one form modal and the
 * currentLicense object, and SaveLicense picks create or update from its license_id. The form
 * modal takes the place of the branch detail modal while open, and a successful save swaps them
 * back.
 */
using Microsoft.AspNetCore.Components;
using CreditLife.Helpers;
using CreditLife.Models.Partner;
using CreditLife.Services.Partner;

namespace CreditLife.Components.Pages.Partner;

partial class PartnerLicenses
{
    [Parameter] public int CabangId { get; set; }

    [Inject] private UiHelperService UI { get; set; } = default!;
    [Inject] private PartnerLicenseServices LicenseService { get; set; } = default!;

    private List<PartnerLicenseModels> licenses = new();
    private List<PartnerLicenseModels> selectedLicenses = new();
    private PartnerLicenseModels currentLicense = new();
    private bool isLoading = true;
    private string modalTitle = "Add License";

    /// <summary>
    /// Runs once when the component initialises, so a later change to CabangId does not reload the
    /// list by itself.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        await LoadDataAsync();
    }

    private async Task LoadDataAsync()
    {
        isLoading = true;
        var result = await LicenseService.GetByCabangIdAsync(CabangId);
        // A failed call and a successful call with null Data both end in an empty list, so the
        // page shows no licences rather than throwing.
        licenses = result.IsSuccess ? result.Data ?? new() : new();
        isLoading = false;
    }

    /// <summary>
    /// Holds the grid's current selection, which ConfirmBulkDelete works through.
    /// </summary>
    private void OnSelectionChanged(List<PartnerLicenseModels> items) => selectedLicenses = items;

    // --- MODAL LOGIC ---
    private async Task OpenAddModal()
    {
        modalTitle = "Add New License";
        // license_id is left unset, so SaveLicense sends this object to CreateAsync.
        currentLicense = new PartnerLicenseModels { cabang_id = CabangId, is_active = true };
        await UI.ShowModalAsync("#licenseFormModal");
        await UI.HideModalAsync("#branchDetailModal");
    }

    private async Task OpenEditModal(PartnerLicenseModels item)
    {
        modalTitle = "Edit License";
        // The form edits a separate copy, so a cancelled form leaves the listed item unchanged.
        currentLicense = new PartnerLicenseModels
        {
            license_id = item.license_id,
            cabang_id = item.cabang_id,
            license_no = item.license_no,
            license_date = item.license_date,
            license_expired = item.license_expired,
            is_active = item.is_active
        };
        await UI.ShowModalAsync("#licenseFormModal");
        await UI.HideModalAsync("#branchDetailModal");
    }

    // --- CRUD LOGIC ---
    private async Task SaveLicense()
    {
        // An id of 0 means a new licence, so it goes to CreateAsync; any other id, such as 7, goes
        // to UpdateAsync.
        var res = currentLicense.license_id == 0
            ? await LicenseService.CreateAsync(currentLicense)
            : await LicenseService.UpdateAsync(currentLicense);

        if (res.IsSuccess)
        {
            await UI.HideModalAsync("#licenseFormModal");
            await UI.ShowModalAsync("#branchDetailModal");
            await LoadDataAsync();
            await UI.ShowSuccessAsync("Saved!", res.Message);
        }
        else { await UI.ShowErrorAsync("Failed", res.Message); }
    }

    private async Task ConfirmDelete(PartnerLicenseModels item)
    {
        // If the user declines, nothing is deleted and no message is shown.
        if (await UI.ConfirmAsync("Delete License", "Are you sure?", "Ya, Lanjutkan", isDanger: true))
        {
            var res = await LicenseService.DeleteAsync(item.license_id);
            if (res.IsSuccess) { await LoadDataAsync(); await UI.ShowSuccessAsync("Deleted", res.Message); }
            else { await UI.ShowErrorAsync("Failed", res.Message); }
        }
    }

    private async Task ConfirmBulkDelete()
    {
        if (await UI.ConfirmAsync("Bulk Delete", $"Delete {selectedLicenses.Count} licenses?", "Ya, Lanjutkan", isDanger: true))
        {
            // Runs the deletes one at a time and collects each failure message, shown instead of the
            // success message; the reload then shows which licences are really left.
            var errors = new List<string>();
            foreach (var item in selectedLicenses)
            {
                var res = await LicenseService.DeleteAsync(item.license_id);
                if (!res.IsSuccess) errors.Add(res.Message);
            }
            // Reloads even when every delete failed, so the list matches the server.
            await LoadDataAsync();
            if (errors.Count == 0)
                await UI.ShowSuccessAsync("Success", "Bulk delete completed.");
            else
                await UI.ShowErrorAsync("Gagal", string.Join("; ", errors));
        }
    }
}
