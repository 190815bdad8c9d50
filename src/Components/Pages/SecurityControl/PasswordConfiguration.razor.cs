/*
 * Shows and edits the active password policy. On start it records the signed-in user from the
 * NameIdentifier claim, then loads the active config and reads view and update rights for the
 * current page URL. SaveConfig needs update rights and a confirmation. It then saves the config
 * under that user and reloads the page data on success.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using CreditLife.Services.Users;
using CreditLife.Models.Users;

namespace CreditLife.Components.Pages.SecurityControl
{
    public partial class PasswordConfiguration : ComponentBase
    {
        [Inject] private CreditLife.Services.Setup.Application.RoleMenuServices roleMenuServices { get; set; } = default!;
        [Inject] private NavigationManager NavigationManager { get; set; } = default!;
        [Inject] private AuthenticationStateProvider AuthStateProvider { get; set; } = default!;


        private bool isLoading = true;
        private bool isSaving = false;
        private bool canView = false;
        private bool canEdit = false;
        [Inject] private CreditLife.Helpers.UiHelperService UI { get; set; } = default!;

        [Inject] private PasswordConfigServices PasswordService { get; set; } = default!;

        private PasswordConfigModels config = new PasswordConfigModels();

        /// <summary>
        /// Kept as the saving user when the signed-in user has no NameIdentifier claim.
        /// </summary>
        private string currentUser = "system_admin";

        protected override async Task OnInitializedAsync()
        {
            // Saves are recorded under the signed-in user.
            var authState = await AuthStateProvider.GetAuthenticationStateAsync();
            currentUser = authState.User.FindFirst(System.Security.Claims.ClaimTypes.NameIdentifier)?.Value ?? currentUser;
            await LoadDataAsync();
        }

        private async Task LoadDataAsync()
        {
            isLoading = true;
            config = await PasswordService.GetActiveConfigAsync();
            // 2. Setup Keamanan (RBAC)
            var currentPath = "/" + NavigationManager.ToBaseRelativePath(NavigationManager.Uri);
            // Drops the query string so the lookup sees the bare page path, e.g. "/x?tab=1"
            // becomes "/x".
            if (currentPath.Contains("?"))
            {
                currentPath = currentPath.Split('?')[0];
            }

            var securityInfo = await roleMenuServices.GetMenuPermissionsByUrlAsync(currentPath);
            // With no permission entry, canView and canEdit keep their previous values, which are
            // false on first load.
            if (securityInfo != null)
            {
                canView = securityInfo.View;
                canEdit = securityInfo.Update;
            }

            isLoading = false;
            // Forces a re-render because this method also runs after a save, not only during the
            // first render.
            StateHasChanged();
        }

        private async Task SaveConfig()
        {
            if (!canEdit) return;

            var confirm = await UI.ConfirmAsync(
              "Simpan Perubahan?",
              "Apakah Anda yakin ingin memperbarui kebijakan password sistem?",
              "Ya, Lanjutkan");

            if (confirm)
            {
                isSaving = true;
                // Renders the saving state before the awaited save call.
                StateHasChanged();

                var result = await PasswordService.SaveOrUpdateConfigAsync(config, currentUser);

                isSaving = false;

                if (result.Success)
                {
                    // Reloads so the page shows the config as stored.
                    await LoadDataAsync();
                    await UI.ShowSuccessAsync("Tersimpan!", result.Message);
                }
                else
                {
                    await UI.ShowErrorAsync("Gagal", result.Message);
                }
            }
        }
    }
}
