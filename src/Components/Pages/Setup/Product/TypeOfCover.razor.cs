/*
 * Blazor page that lists type-of-cover records and lets the user add, edit and switch their active
 * status. On start it reads the signed-in user's id from the authentication state and then loads
 * the list, and that id is passed to every create, update and toggle call. The create and edit
 * methods fill currentToc, isEditMode and modalTitle before opening the shared form modal. SaveTOC
 * reads isEditMode to choose between update and create. Every successful write reloads the whole
 * list, so the table shows what the service returned rather than local edits.
 */
using CreditLife.Helpers;
using CreditLife.Models.Setup.Product;
using CreditLife.Services.Setup.Product;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using System.Security.Claims;

namespace CreditLife.Components.Pages.Setup.Product
{
    [Layout(typeof(Layout.MainLayout)), Route("/creditlife/setup/product/toc")]
    public partial class TypeOfCover : ComponentBase
    {
        [Inject] private AuthenticationStateProvider AuthStateProvider { get; set; } = default!;
        [Inject] private UiHelperService UI { get; set; } = default!;
        [Inject] private TypeOfCoverServices TOCService { get; set; } = default!;

        private List<TypeOfCoverModels> allTocs = new();
        private List<TypeOfCoverModels> selectedTocs = new();

        // Konfigurasi Form
        private TypeOfCoverModels currentToc = new();
        private bool isEditMode = false;
        private string modalTitle = "Create TOC";
        /// <summary>
        /// Overwritten in OnInitializedAsync, which falls back to "ADMIN" when the user has no
        /// NameIdentifier claim.
        /// </summary>
        private string currentUserId = "SYSTEM";

        protected override async Task OnInitializedAsync()
        {
            var authState = await AuthStateProvider.GetAuthenticationStateAsync();
            currentUserId = authState.User.FindFirst(ClaimTypes.NameIdentifier)?.Value ?? "ADMIN";
            await LoadDataAsync();
        }
        /// <summary>
        /// Replaces the whole list with a fresh result from the service instead of patching rows in
        /// place.
        /// </summary>
        private async Task LoadDataAsync() => allTocs = await TOCService.GetAllTOCAsync(false);
        private void OnSelectionChanged(List<TypeOfCoverModels> items) => selectedTocs = items;

        /// <summary>
        /// A row matches when the search text appears anywhere in its code or name, ignoring case,
        /// and a null code or name counts as no match; for example "lif" matches the code "LIFE01".
        /// </summary>
        private bool SearchFilter(TypeOfCoverModels item, string search)
            => (item.toc_code?.Contains(search, StringComparison.OrdinalIgnoreCase) ?? false) ||
               (item.toc_name?.Contains(search, StringComparison.OrdinalIgnoreCase) ?? false);

        // ==========================================
        // LOGIKA MODAL CREATE & EDIT
        // ==========================================
        private async Task OpenCreateModal()
        {
            isEditMode = false;
            modalTitle = "Create New TOC";
            // A fresh model, so nothing typed during an earlier edit carries over, and new records
            // start out active.
            currentToc = new TypeOfCoverModels { is_active = true };
            await UI.ShowModalAsync("#tocFormModal");
        }
        private async Task OpenEditModal(TypeOfCoverModels item)
        {
            isEditMode = true;
            modalTitle = $"Update: {item.toc_name}";
            // The form edits a copy, so typing in the modal does not change the row shown in the
            // table; the table changes only after a successful save and reload.
            currentToc = new TypeOfCoverModels
            {
                toc_id = item.toc_id,
                toc_code = item.toc_code,
                toc_name = item.toc_name,
                is_active = item.is_active
            };
            await UI.ShowModalAsync("#tocFormModal");
        }
        private async Task SaveTOC()
        {
            // The code is stored in upper case whatever the user typed, so "cl01" is sent as
            // "CL01".
            currentToc.toc_code = currentToc.toc_code.ToUpper();
            var res = isEditMode ? await TOCService.UpdateTOCAsync(currentToc, currentUserId) : await TOCService.CreateTOCAsync(currentToc, currentUserId);
            if (res.Success)
            {
                // On success the modal closes before the reload. On failure it stays open with the
                // user's input intact, so they can correct it and save again.
                await UI.HideModalAsync("#tocFormModal");
                await LoadDataAsync();
                await UI.ShowSuccessAsync("Tersimpan!", res.Message);
            }
            else { await UI.ShowErrorAsync("Gagal!", res.Message); }
        }

        // ==========================================
        // LOGIKA AKSI MASSAL & TUNGGAL
        // ==========================================
        private async Task ConfirmToggleStatus(TypeOfCoverModels item)
        {
            bool confirmed = await UI.ConfirmAsync("Ubah Status", $"Yakin ingin mengubah status '{item.toc_code}'?", "Ya, Lanjutkan", item.is_active);
            if (confirmed)
            {
                // The list is reloaded only on success. On failure the error is shown and the table
                // keeps its current data.
                var res = await TOCService.ToggleStatusAsync(item.toc_id, currentUserId);
                if (res.Success) { await LoadDataAsync(); await UI.ShowSuccessAsync("Berhasil", res.Message); }
                else { await UI.ShowErrorAsync("Gagal", res.Message); }
            }
        }

        // MASSAL: Eksekusi sekaligus ke database (Toggle status barisnya)
        private async Task ConfirmBulkDelete()
        {
            bool confirmed = await UI.ConfirmAsync("Hapus Massal", $"Hapus {selectedTocs.Count} data?", "Ya, Lanjutkan", true);
            if (confirmed)
            {
                // Each selected row that is still active has its status toggled rather than
                // deleted, so an inactive row is not switched back on. Calls run one at a time and
                // any failures are reported together.
                var errors = new List<string>();
                foreach (var item in selectedTocs.Where(x => x.is_active))
                {
                    var res = await TOCService.ToggleStatusAsync(item.toc_id, currentUserId);
                    if (!res.Success) errors.Add(res.Message);
                }

                // Reloads even when some calls failed, because earlier toggles in the loop may
                // already have gone through.
                await LoadDataAsync();
                if (errors.Count == 0)
                    await UI.ShowSuccessAsync("Berhasil", "Data berhasil diproses.");
                else
                    await UI.ShowErrorAsync("Gagal", string.Join("; ", errors));
                // Empties the selection after processing, so the next bulk action acts only on
                // rows chosen again through OnSelectionChanged.
                selectedTocs.Clear(); // Reset centang
            }
        }

        // ==========================================
        // LOGIKA UPLOAD & DOWNLOAD
        // ==========================================
        private async Task HandleExport()
        {
            await UI.ShowSuccessAsync("Info", "Download Data terpicu!");
        }

        private async Task OpenUploadModal()
        {
            await UI.ShowSuccessAsync("Info", "Fitur Upload akan segera hadir!");
        }
    }
}
