/*
 * Backs a Blazor page that lists, creates, edits and changes the status of rate matrix rows
 * belonging to one rate, chosen by the RateId parameter. Initialization resolves the user id from
 * the authentication claims and builds the column layout for uploads. Each time parameters are set
 * with a positive RateId, the rows are reloaded from the rate matrix service. Create and edit
 * share one modal and one working model, and isEditMode decides which service call SaveRateMatrix
 * makes. Every save, toggle and upload is followed by a reload, so the list shows what the service
 * returned.
 */
using CreditLife.Components.Shared;
using CreditLife.Helpers;
using CreditLife.Models.Shared;
using CreditLife.Models.Setup.Product;
using CreditLife.Services.Setup.Product;
using CreditLife.Services.Shared;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Forms;
using Serilog;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;

namespace CreditLife.Components.Pages.Setup.Product
{
    public partial class RateMatrix : ComponentBase
    {
        [Inject] private AuthenticationStateProvider AuthStateProvider { get; set; } = default!;
        [Inject] private UiHelperService UI { get; set; } = default!;
        [Inject] private ExcelExportServices ExcelExport { get; set; } = default!;
        [Inject] private RateMatrixServices rateMatrixService { get; set; } = default!;

        /// <summary>
        /// Only values above zero trigger a load. With zero or a negative id, allRateMatrixs keeps
        /// whatever it held before.
        /// </summary>
        [Parameter] public int RateId { get; set; }
        // ===== STATE =====
        private List<RateMatrixModels> allRateMatrixs = new();
        /// <summary>
        /// Replaced as a whole by OnSelectionChanged and read by the bulk status action. A reload
        /// does not reset it.
        /// </summary>
        private List<RateMatrixModels> selectedRateMatrixs = new();

        private RateMatrixModels currentRateMatrix = new();
        private string modalTitle = "Create Rate Condition";

        /// <summary>
        /// OnInitializedAsync overwrites this with the NameIdentifier claim, or with "ADMIN" when
        /// that claim is absent. So "SYSTEM" holds only until initialization finishes.
        /// </summary>
        private string currentUserId = "SYSTEM";
        private bool isEditMode = false;
        private List<ExcelColumnConfig> uploadColumns = new();

        /// <summary>
        /// Case-insensitive substring match over code, gender and the string forms of age, tenor
        /// and loading. For example, the search "12" matches a row with tenor 12, a row with age
        /// 12, or a row whose code contains "12".
        /// </summary>
        private bool SearchFilter(RateMatrixModels item, string search)
        {
            return item.code.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                   item.gender.Contains(search, StringComparison.OrdinalIgnoreCase) ||
                   item.age_entry.ToString().Contains(search, StringComparison.OrdinalIgnoreCase) ||
                   item.tenor_months.ToString().Contains(search, StringComparison.OrdinalIgnoreCase) ||
                   item.loading.ToString().Contains(search, StringComparison.OrdinalIgnoreCase);
        }

        protected override async Task OnInitializedAsync()
        {
            var authState = await AuthStateProvider.GetAuthenticationStateAsync();
            currentUserId = authState.User.FindFirst(System.Security.Claims.ClaimTypes.NameIdentifier)?.Value ?? "ADMIN";

            // Each entry maps a header to a model property name. "N0" and "N5" are standard
            // numeric format strings, so the sample rate 0.00125 is shown with five decimals as
            // 0.00125, and 100000000 is shown with group separators and no decimals.
            uploadColumns = new List<ExcelColumnConfig>
            {
                new() { Header = "CODE", PropertyName = "code", SampleValue = "PRD-01" },
                new() { Header = "GENDER", PropertyName = "gender", SampleValue = "M" },
                new() { Header = "AGE", PropertyName = "age_entry", SampleValue = 25 },
                new() { Header = "TENOR", PropertyName = "tenor_months", SampleValue = 12 },
                new() { Header = "LOADING", PropertyName = "loading", SampleValue = 100 },
                new() { Header = "MIN_SA", PropertyName = "min_sum_assured", Format = "N0", SampleValue = 0 },
                new() { Header = "MAX_SA", PropertyName = "max_sum_assured", Format = "N0", SampleValue = 100000000 },
                new() { Header = "RATE", PropertyName = "rate_value", Format = "N5", CssClass = "text-primary fw-bold", SampleValue = 0.00125m },
                new() { Header = "ACT", PropertyName = "is_active", SampleValue = true },
                new() { Header = "CREATED_BY", PropertyName = "created_by", SampleValue = "SYSTEM" },
                new() { Header = "CREATED_AT", PropertyName = "created_at", SampleValue = DateTime.Now }
            };
        }

        protected override async Task OnParametersSetAsync()
        {
            if (RateId > 0)
            {
                await LoadDataAsync();
            }
        }

        private async Task LoadDataAsync()
        {
            // Replaces the list with the service result rather than merging into it, so rows
            // removed on the service side disappear from the page.
            allRateMatrixs = await rateMatrixService.GetRateMatrixsByRateIdAsync(RateId, false);
        }

        private void OnSelectionChanged(List<RateMatrixModels> items)
        {
            selectedRateMatrixs = items;
        }

        // ==============================
        // CRUD ACTIONS
        // ==============================


        private async Task OpenCreateModal()
        {
            isEditMode = false;
            modalTitle = "Create New Condition";
            // A fresh model, already tied to this page's rate, marked active and with gender
            // "ALL". All other fields start at their defaults.
            currentRateMatrix = new RateMatrixModels
            {
                rate_id = RateId,
                is_active = true,
                gender = "ALL"
            };
            await UI.ShowModalAsync("#rateMatrixFormModal");
        }

        private async Task OpenEditModal(RateMatrixModels item)
        {
            // The form binds to a separate instance, so the listed row stays unchanged if the
            // modal is closed without saving. created_by and created_at are not carried into the
            // copy.
            isEditMode = true;
            modalTitle = "Update Condition";
            // Deep copy
            currentRateMatrix = new RateMatrixModels
            {
                rate_con_id = item.rate_con_id,
                rate_id = item.rate_id,
                code = item.code,
                gender = item.gender,
                age_entry = item.age_entry,
                tenor_months = item.tenor_months,
                loading = item.loading,
                min_sum_assured = item.min_sum_assured,
                max_sum_assured = item.max_sum_assured,
                rate_value = item.rate_value,
                is_active = item.is_active
            };
            await UI.ShowModalAsync("#rateMatrixFormModal");
        }

        private async Task SaveRateMatrix()
        {
            // Set again in both modes, so the saved row always belongs to the rate this page was
            // opened with.
            currentRateMatrix.rate_id = RateId;
            (bool success, string message) result;
            if (isEditMode)
            {
                result = await rateMatrixService.UpdateRateMatrixAsync(currentRateMatrix, currentUserId);
            }
            else
            {
                result = await rateMatrixService.CreateRateMatrixAsync(currentRateMatrix, currentUserId);
            }

            // On success the modal closes and the list reloads before the message appears. On
            // failure the modal stays open with the entered values, so the user can correct them
            // and retry.
            if (result.success)
            {
                await UI.HideModalAsync("#rateMatrixFormModal");
                await LoadDataAsync();
                await UI.ShowSuccessAsync("Tersimpan!", result.message);
            }
            else
            {
                await UI.ShowErrorAsync("Gagal!", result.message);
            }
        }

        private async Task ConfirmToggleStatus(RateMatrixModels item)
        {
            // Only a confirmed answer reaches the service, which toggles the row by rate_con_id.
            // Declining does nothing.
            bool confirm = await UI.ConfirmAsync("Ubah Status", $"Yakin ingin mengubah status parameter ini?", "Ya, Lanjutkan", item.is_active);
            if (confirm)
            {
                (bool ok, string msg) result = await rateMatrixService.ToggleStatusAsync(item.rate_con_id, currentUserId);
                if (result.ok)
                {
                    await LoadDataAsync();
                    await UI.ShowSuccessAsync("Berhasil", result.msg);
                }
                else
                {
                    await UI.ShowErrorAsync("Gagal", result.msg);
                }
            }
        }

        private async Task ConfirmBulkDelete()
        {
            bool confirm = await UI.ConfirmAsync("Ubah Status Massal", $"Yakin ingin mengubah status {selectedRateMatrixs.Count} data?", "Ya, Lanjutkan", true);
            if (confirm)
            {
                // Each selected row's status is flipped individually, so a mixed selection of
                // active and inactive rows ends up inverted rather than all set to one state. A
                // failure does not stop the loop; failures are reported together instead of the
                // success message.
                var errors = new List<string>();
                foreach (var item in selectedRateMatrixs)
                {
                    var res = await rateMatrixService.ToggleStatusAsync(item.rate_con_id, currentUserId);
                    if (!res.success) errors.Add(res.message);
                }
                // Reloaded once after the whole loop, even when some toggles failed, so the list
                // shows every change that did succeed.
                await LoadDataAsync();
                if (errors.Count == 0)
                    await UI.ShowSuccessAsync("Berhasil", "Data berhasil diproses.");
                else
                    await UI.ShowErrorAsync("Gagal", string.Join("; ", errors));
            }
        }

        // ==============================
        // UPLOAD & EXPORT
        // ==============================

        private async Task OpenUploadModal()
        {
            // Only opens the upload dialog. Rows are stored later by SaveUploadedData.
            await UI.ShowModalAsync("#uploadRateMatrixModal");
        }

        /// <summary>
        /// Each row is created one by one with this page's RateId. Failed creations are only left
        /// out of the count. For example, 10 rows with 2 rejected give "8 data berhasil
        /// ditambahkan." The modal closes and the success message appears even when the count is
        /// zero.
        /// </summary>
        private async Task SaveUploadedData(List<RateMatrixModels> validItems)
        {
            int successCount = 0;
            foreach (var item in validItems)
            {

                item.rate_id = RateId;
                var res = await rateMatrixService.CreateRateMatrixAsync(item, currentUserId);
                if (res.success) successCount++;
            }

            await UI.HideModalAsync("#uploadRateMatrixModal");
            await LoadDataAsync();
            await UI.ShowSuccessAsync("Upload Berhasil", $"{successCount} data berhasil ditambahkan.");
        }

        /// <summary>
        /// A row passes when its code is neither null nor empty. No other field is checked here.
        /// </summary>
        private bool ValidateRow(RateMatrixModels record)
        {
            return !string.IsNullOrEmpty(record.code);
        }

        private async Task HandleExport()
        {
            await UI.ShowSuccessAsync("Info", "Download Data terpicu!");
        }
    }
}
