/*
 * Runs a role management page: it loads every role from RoleService into allRoles, filters rows by
 * code or name, and edits roles in one shared modal form. Create and edit both fill currentRole
 * and set isEditMode before showing the modal, and SaveRole then calls CreateRoleAsync or
 * UpdateRoleAsync based on that flag. Each successful save or delete reloads allRoles so the grid
 * shows what the service returns. Bulk delete works from the rows the grid last reported as
 * selected.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Forms;
using CreditLife.Helpers;
using CreditLife.Models.Setup.Application;
using CreditLife.Services.Setup.Application;

namespace CreditLife.Components.Pages.Setup.Application;

public partial class Role : ComponentBase
{
    [Inject]
    private AuthenticationStateProvider AuthStateProvider { get; set; } = default!;

    [Inject]
    private UiHelperService UI { get; set; } = default!;

    [Inject]
    private RoleServices RoleService { get; set; } = default!;

    /// <summary>
    /// Replaced as a whole on each load, not edited in place. selectedRoles is replaced by each
    /// selection callback.
    /// </summary>
    private List<RoleModels> allRoles = new();
    private List<RoleModels> selectedRoles = new();

    /// <summary>
    /// Form buffer that the modal binds to. isEditMode is set alongside it and decides whether
    /// SaveRole updates or creates.
    /// </summary>
    private RoleModels currentRole = new();
    private bool isEditMode = false;

    private string modalTitle = "Create Role";

    private RoleMenu matrixModalRef = default!;

    protected override async Task OnInitializedAsync()
    {
        await this.LoadDataAsync();
    }

    private async Task LoadDataAsync()
    {
        allRoles = await RoleService.GetAllRolesAsync();
    }

    private void OnSelectionChanged(List<RoleModels> items)
    {
        selectedRoles = items;
    }

    /// <summary>
    /// A row matches when either field contains the search text, ignoring case, so "adm" matches
    /// code "ADMIN". A null field counts as no match rather than throwing.
    /// </summary>
    private bool SearchFilter(RoleModels item, string search)
    {
        return (item.RoleCode?.Contains(search, StringComparison.OrdinalIgnoreCase) ?? false) ||
               (item.RoleName?.Contains(search, StringComparison.OrdinalIgnoreCase) ?? false);
    }

    private async Task OpenCreateModal()
    {
        this.isEditMode = false;
        this.modalTitle = "Create New Role";
        this.currentRole = new RoleModels { IsActive = true };
        await this.UI.ShowModalAsync("#roleFormModal");
    }

    private async Task OpenEditModal(RoleModels item)
    {
        this.isEditMode = true;
        this.modalTitle = $"Update: {item.RoleName}";
        // Copies the row so typing in the form leaves the grid row unchanged until the save
        // succeeds and the list reloads.
        this.currentRole = new RoleModels
        {
            RoleId = item.RoleId,
            RoleCode = item.RoleCode,
            RoleName = item.RoleName,
            Description = item.Description,
            IsActive = item.IsActive
        };
        await this.UI.ShowModalAsync("#roleFormModal");
    }

    private async Task SaveRole()
    {
        // Codes are saved in upper case, so a typed "admin" is stored as "ADMIN".
        this.currentRole.RoleCode = this.currentRole.RoleCode.ToUpper();
        var res = this.isEditMode ? await RoleService.UpdateRoleAsync(currentRole) : await RoleService.CreateRoleAsync(currentRole);
        if (res.Success)
        {
            // Hides the modal before reloading so the list is refreshed only after a success. A
            // failed save keeps the modal and its input open.
            await this.UI.HideModalAsync("#roleFormModal");
            await this.LoadDataAsync();
            await this.UI.ShowSuccessAsync("Tersimpan!", res.Message);
        }
        else
        {
            await this.UI.ShowErrorAsync("Gagal!", res.Message);
        }
    }

    private async Task ConfirmDelete(RoleModels item)
    {
        var confirm = await this.UI.ConfirmAsync("Hapus Role", $"Yakin ingin menghapus '{item.RoleName}'?", "Ya, Lanjutkan", true);
        if (confirm)
        {
            bool success = await RoleService.DeleteRoleAsync(item.RoleId);
            if (success)
            {
                await this.LoadDataAsync();
                await this.UI.ShowSuccessAsync("Berhasil", "Data dihapus.");
            }
        }
    }

    private async Task ConfirmBulkDelete()
    {
        var confirm = await this.UI.ConfirmAsync("Hapus Massal", $"Hapus {selectedRoles.Count} data?", "Ya, Lanjutkan", true);
        if (confirm)
        {
            // Deletes run one at a time; the failures are counted and shown instead of the
            // success message.
            int failed = 0;
            foreach (var item in selectedRoles) if (!await RoleService.DeleteRoleAsync(item.RoleId)) failed++;
            // Reloads even when some deletes failed, so rows that were removed disappear and the
            // rest stay.
            await this.LoadDataAsync();
            if (failed == 0)
                await this.UI.ShowSuccessAsync("Berhasil", "Data berhasil diproses.");
            else
                await this.UI.ShowErrorAsync("Gagal", $"{failed} data gagal dihapus.");
        }
    }

    private async Task HandleExport()
    {
        await this.UI.ShowSuccessAsync("Info", "Download Data terpicu!");
    }
}
