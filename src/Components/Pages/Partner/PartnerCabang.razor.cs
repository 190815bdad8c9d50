/*
 * Code-behind for a Blazor page that lists one partner's branches and lets the user create, edit,
 * view and delete them through modal dialogs. LoadDataAsync fetches the branches for PartnerId
 * when the page starts, and again after saves and deletes, so the list stays current. The add and
 * edit actions fill currentBranch, which the form modal edits and SaveBranch sends to the service.
 * Deletes first ask for confirmation, and bulk delete works on the rows last reported by
 * OnSelectionChanged.
 */
using CreditLife.Models.Partner;
using CreditLife.Services.Partner;
using CreditLife.Helpers;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Web;
using CreditLife.Common;

namespace CreditLife.Components.Pages.Partner;

public partial class PartnerCabang
{
    [Parameter] public int PartnerId { get; set; }
    [Inject] private AuthenticationStateProvider AuthStateProvider { get; set; } = default!;
    [Inject] private UiHelperService UI { get; set; } = default!;
    [Inject] private PartnerCabangServices CabangService { get; set; } = default!;

    private List<PartnerCabangModels> branches = new();
    private List<PartnerCabangModels> selectedBranches = new();
    private PartnerCabangModels currentBranch = new();
    private PartnerCabangModels? selectedBranch;
    private bool isLoading = true;
    private string modalTitle = "Create Branch";
    private string activeTab = "MdlAddress";

    protected override async Task OnInitializedAsync()
    {
        await LoadDataAsync();
    }

    private async Task LoadDataAsync()
    {
        isLoading = true;
        var result = await CabangService.GetBranchesByPartnerIdAsync(PartnerId);

        // A failed call or a null Data both give an empty list, so branches is never null after
        // loading.
        branches = result?.IsSuccess == true ? result.Data ?? new() : new();
        isLoading = false;
    }

    private void ChangeTab(string tabName) => activeTab = tabName;
    private void OnSelectionChanged(List<PartnerCabangModels> items) => selectedBranches = items;

    // --- CRUD LOGIC ---
    private async Task OpenAddModal()
    {
        modalTitle = "Create New Branch";
        currentBranch = new PartnerCabangModels { partner_id = this.PartnerId, is_active = true };
        await UI.ShowModalAsync("#branchFormModal");
    }

    private async Task OpenEditModal(PartnerCabangModels item)
    {
        modalTitle = $"Update: {item.branch_name}";
        // Copies the fields into a new model so that form edits do not change the row shown in the
        // list before saving; any field not copied here keeps its default.
        currentBranch = new PartnerCabangModels
        {
            cabang_id = item.cabang_id,
            partner_id = item.partner_id,
            branch_code = item.branch_code,
            branch_name = item.branch_name,
            is_head_office = item.is_head_office,
            is_active = item.is_active
        };
        await UI.ShowModalAsync("#branchFormModal");
    }

    private async Task OpenDetailsModal(PartnerCabangModels item)
    {
        selectedBranch = item;
        await UI.ShowModalAsync("#branchDetailModal");
    }

    private async Task SaveBranch()
    {
        // A cabang_id of 0 marks a new branch: a model from OpenAddModal has 0 and goes to
        // CreateBranchAsync, while an edited branch keeps its id and goes to UpdateBranchAsync.
        var res = (currentBranch.cabang_id == 0)
            ? await CabangService.CreateBranchAsync(currentBranch)
            : await CabangService.UpdateBranchAsync(currentBranch);

        if (res.IsSuccess)
        {
            await UI.HideModalAsync("#branchFormModal");
            await LoadDataAsync();
            await UI.ShowSuccessAsync("Saved!", res.Message);
        }
        else await UI.ShowErrorAsync("Failed!", res.Message);
    }

    private async Task ConfirmDelete(PartnerCabangModels item)
    {
        if (await UI.ConfirmAsync("Delete Branch", $"Are you sure?", "Ya, Lanjutkan", true))
        {
            var res = await CabangService.DeleteBranchAsync(item.cabang_id);
            if (res.IsSuccess)
            {
                await LoadDataAsync();
                await UI.ShowSuccessAsync("Deleted", res.Message);
            }
            else
                await UI.ShowErrorAsync("Failed", res.Message);
        }
    }

    private async Task ConfirmBulkDelete()
    {
        if (await UI.ConfirmAsync("Bulk Delete", $"Delete {selectedBranches.Count} branches?", "Ya, Lanjutkan", true))
        {
            // Deletes run one after another, each awaited before the next one starts.
            foreach (var item in selectedBranches)
                await CabangService.DeleteBranchAsync(item.cabang_id);

            // Clearing the selection before reloading stops it from holding branches that may no
            // longer exist.
            selectedBranches.Clear();
            await LoadDataAsync();
            await UI.ShowSuccessAsync("Success", "Bulk delete completed.");
        }
    }
}
