/*
 * A Blazor component that renders a Bootstrap modal for assigning roles to one user. Each active
 * master role gets a row with a checkbox and two date inputs. Show records the target user and
 * clears the row list so stale rows are dropped. It then loads all roles and the user's existing
 * mappings, merges them into wrapper rows and opens the modal through a page JavaScript function.
 * The inputs write straight back into the wrapper objects, and the save button sends only the
 * checked rows for that user, reporting the outcome in a SweetAlert popup.
 */
using System.Globalization;
using CreditLife.Models.Setup.Application;
using CreditLife.Models.Users;
using CreditLife.Services.Setup.Application;
using CreditLife.Services.Users;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;

namespace CreditLife.Components.Pages.SecurityControl
{
    /// <summary>
    /// Callers are expected to open this component through Show, which fills the user fields and
    /// the row list that rendering and saving both read.
    /// </summary>
    public class UserRoleManagement : ComponentBase
    {
        /// <summary>
        /// Used only to call the page-level JavaScript functions manageModal and Swal.fire, which
        /// must exist in the host page.
        /// </summary>
        [Inject] private IJSRuntime JS { get; set; } = null!;
        [Inject] private RoleServices RoleService { get; set; } = null!;
        [Inject] private UserRoleServices UserRoleService { get; set; } = null!;

        /// <summary>
        /// Set only by Show and used as the key when SaveMapping stores the checked roles.
        /// </summary>
        public string TargetUserId { get; private set; } = string.Empty;
        public string TargetUserName { get; private set; } = string.Empty;

        /// <summary>
        /// A null value means the data is not loaded yet, and BuildRenderTree checks for it to draw
        /// the loading row instead of role rows.
        /// </summary>
        private List<RoleAssignmentWrapper> roleAssignmentList = null!;

        // Bungkus internal untuk mengikat data antarmuka checkbox ke model tabel
        public class RoleAssignmentWrapper
        {
            /// <summary>
            /// Starts true when the user already has a mapping for this role, and is then toggled
            /// by the row's checkbox.
            /// </summary>
            public bool IsAssigned { get; set; }
            public RoleModels MasterRole { get; set; } = new();
            /// <summary>
            /// Unmapped roles default to today, so ticking a new role without touching its date
            /// saves today's date.
            /// </summary>
            public DateTime EffectiveDate { get; set; } = DateTime.Today;
            /// <summary>
            /// Null when there is no existing mapping or the mapping had no expiry; the date input
            /// then renders empty.
            /// </summary>
            public DateTime? ExpiredDate { get; set; }
        }

        public async Task Show(string userId, string userName)
        {
            this.TargetUserId = userId;
            this.TargetUserName = userName;
            // Nulling the list and re-rendering before the awaits drops the previous user's rows,
            // so the body shows the loading row until the new data arrives.
            roleAssignmentList = null!; 
            StateHasChanged();

            var masterRoles = await RoleService.GetAllRolesAsync();
            var userExistingRoles = await UserRoleService.GetRolesByUserIdAsync(userId);

            // Sinkronkan daftar master role dengan data mapping pengguna terkait
            roleAssignmentList = masterRoles
                .Where(r => r.IsActive) // Tampilkan hanya master role aktif
                .Select(r =>
                {
                    // Matched by RoleId; if the user has several mappings for one role, only the
                    // first is used for the row.
                    var existingMap = userExistingRoles.FirstOrDefault(ur => ur.RoleId == r.RoleId);
                    // Example: active roles A and B plus inactive role C, with the user mapped to
                    // B, give two rows. A is unchecked with today's date, B is checked with its
                    // stored dates, and C is not listed at all.
                    return new RoleAssignmentWrapper
                    {
                        IsAssigned = existingMap != null,
                        MasterRole = r,
                        EffectiveDate = existingMap?.EffectiveDate ?? DateTime.Today,
                        ExpiredDate = existingMap?.ExpiredDate
                    };
                })
                .ToList();

            // The modal is opened only after the list is built, and the following StateHasChanged
            // renders the loaded rows into it.
            await JS.InvokeVoidAsync("manageModal", "#userRoleModal", "show");
            StateHasChanged();
        }

        // Simpan mapping role pengguna ke database
        private async Task SaveMapping()
        {
            // Only checked rows are sent, so date edits on unchecked rows are discarded; with
            // nothing checked, an empty list is still passed to the service.
            var rolesToSave = roleAssignmentList
                .Where(x => x.IsAssigned)
                .Select(x => new UserRoleModels
                {
                    RoleId = x.MasterRole.RoleId,
                    EffectiveDate = x.EffectiveDate,
                    ExpiredDate = x.ExpiredDate
                })
                .ToList();

            // The result's Success flag selects which popup to show, and its Message is shown in
            // that popup.
            var result = await UserRoleService.SaveUserRolesAsync(TargetUserId, rolesToSave);
            if (result.Success)
            {
                // 1. Transisi State: Tutup manajemen modal secara manual sebelum memicu SweetAlert
                await JS.InvokeVoidAsync("manageModal", "#userRoleModal", "hide");

                // 2. Perlambatan Singkat (Timeout): Tunggu hingga transisi fading Bootstrap selesai
                await Task.Delay(250);

                // 3. Panggil SweetAlert secara bersih tanpa lock CSS yang tersisa
                await JS.InvokeVoidAsync("Swal.fire", new
                {
                    icon = "success",      // Status Flat Ikon hijau sukses
                    title = "Berhasil!",
                    text = result.Message,
                    showConfirmButton = false,
                    timer = 1500           // Otomatis tertutup mandiri dalam 1.5 detik
                });
            }
            else
            {
                // On failure the modal is left open, so the user's selections remain on screen for
                // correction and another save.
                await JS.InvokeVoidAsync("Swal.fire", new
                {
                    icon = "error",
                    title = "Gagal!",
                    text = result.Message
                });
            }
        }

        /// <summary>
        /// The render tree is built by hand with constant sequence numbers. Every row in the loop
        /// reuses the same numbers, so the diff matches rows by position, and each OpenElement must
        /// be paired with a CloseElement in order.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "modal fade");
            // This id is the selector that Show and SaveMapping pass to manageModal.
            builder.AddAttribute(2, "id", "userRoleModal");
            builder.AddAttribute(3, "tabindex", "-1");
            builder.AddAttribute(4, "aria-hidden", "true");

            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "modal-dialog modal-dialog-centered modal-xl");

            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "modal-content border-0 shadow-lg");
            builder.AddAttribute(9, "style", "border-radius: 16px;");

            // Header modal
            builder.OpenElement(10, "div");
            builder.AddAttribute(11, "class", "modal-header text-white px-4 py-3");
            builder.AddAttribute(12, "style", "background: #4f46e5; border-top-left-radius: 16px; border-top-right-radius: 16px;");
            // Wraps the title and the subtitle, which shows the user name followed by the id in
            // parentheses.
            builder.OpenElement(13, "div");
            builder.AddMarkupContent(14, "<h5 class=\"modal-title fw-bold mb-0\">User Account Role Assignment</h5>");
            builder.OpenElement(15, "small");
            builder.AddAttribute(16, "class", "text-white text-opacity-75");
            builder.AddContent(17, "Petakan peran otoritas sistem untuk User ID: ");
            builder.OpenElement(18, "strong");
            builder.AddContent(19, TargetUserName);
            builder.AddContent(20, " (");
            builder.AddContent(21, TargetUserId);
            builder.AddContent(22, ")");
            // Closes the strong, small and title wrapper elements, in that order.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            // Dismissing through the Bootstrap data attribute runs no C# code, so the in-memory
            // rows stay as edited until the next Show reloads them.
            builder.AddMarkupContent(23, "<button type=\"button\" class=\"btn-close btn-close-white\" data-bs-dismiss=\"modal\"></button>");
            builder.CloseElement();

            // Body modal
            builder.OpenElement(25, "div");
            builder.AddAttribute(26, "class", "modal-body p-0");
            builder.AddAttribute(27, "style", "max-height: 60vh; overflow-y: auto;");
            builder.OpenElement(28, "div");
            builder.AddAttribute(29, "class", "table-responsive");
            builder.OpenElement(30, "table");
            builder.AddAttribute(31, "class", "table table-striped table-hover align-middle mb-0 text-center small");
            builder.AddMarkupContent(32,
                "<thead class=\"bg-dark text-white sticky-top\"><tr>" +
                "<th style=\"width: 70px;\">Pilih</th>" +
                "<th class=\"text-start\">Role Code</th>" +
                "<th class=\"text-start\">Role Name</th>" +
                "<th style=\"width: 220px;\">Effective Date (Mulai)</th>" +
                "<th style=\"width: 220px;\">Expired Date (Selesai)</th>" +
                "</tr></thead>");
            builder.OpenElement(33, "tbody");
            // The loading row spans five columns, matching the five header cells.
            if (roleAssignmentList == null)
            {
                builder.AddMarkupContent(34,
                    "<tr><td colspan=\"5\" class=\"py-5 text-center\">" +
                    "<div class=\"spinner-border text-primary spinner-border-sm\" role=\"status\"></div>" +
                    "<span class=\"ms-2 text-muted\">Memuat data otoritas master role...</span>" +
                    "</td></tr>");
            }
            else
            {
                foreach (var item in roleAssignmentList)
                {
                    builder.OpenElement(35, "tr");

                    builder.OpenElement(36, "td");
                    builder.OpenElement(37, "input");
                    builder.AddAttribute(38, "type", "checkbox");
                    builder.AddAttribute(39, "class", "form-check-input");
                    // The checkbox is bound to IsAssigned: the binder writes the new value back
                    // into the wrapper, and SetUpdatesAttributeName tells the renderer that this
                    // handler updates the checked attribute.
                    builder.AddAttribute(40, "checked", BindConverter.FormatValue(item.IsAssigned, culture: null));
                    // Because the callback's receiver is this component, each change triggers a
                    // re-render, which enables or disables the row's date inputs.
                    builder.AddAttribute(41, "onchange", EventCallback.Factory.CreateBinder(this, (bool value) => item.IsAssigned = value, item.IsAssigned, culture: null));
                    builder.SetUpdatesAttributeName("checked");
                    builder.CloseElement();
                    builder.CloseElement();

                    builder.OpenElement(43, "td");
                    builder.AddAttribute(44, "class", "text-start");
                    builder.OpenElement(45, "code");
                    builder.AddAttribute(46, "class", "text-theme bg-light px-2 py-1 rounded fw-bold");
                    builder.AddContent(47, item.MasterRole.RoleCode);
                    builder.CloseElement();
                    builder.CloseElement();

                    builder.OpenElement(49, "td");
                    builder.AddAttribute(50, "class", "text-start fw-semibold text-dark");
                    builder.AddContent(51, item.MasterRole.RoleName);
                    builder.CloseElement();

                    builder.OpenElement(53, "td");
                    builder.OpenElement(54, "input");
                    builder.AddAttribute(55, "type", "date");
                    builder.AddAttribute(56, "class", "form-control form-control-sm");
                    // Date inputs stay disabled while the role is unchecked, since only checked
                    // rows are saved.
                    builder.AddAttribute(57, "disabled", !item.IsAssigned);
                    // yyyy-MM-dd in the invariant culture is the value format of an HTML date
                    // input, so parsing does not depend on the server culture.
                    builder.AddAttribute(58, "value", BindConverter.FormatValue(item.EffectiveDate, "yyyy-MM-dd", CultureInfo.InvariantCulture));
                    builder.AddAttribute(59, "onchange", EventCallback.Factory.CreateBinder(this, (DateTime value) => item.EffectiveDate = value, item.EffectiveDate, "yyyy-MM-dd", CultureInfo.InvariantCulture));
                    builder.SetUpdatesAttributeName("value");
                    builder.CloseElement();
                    builder.CloseElement();

                    builder.OpenElement(61, "td");
                    builder.OpenElement(62, "input");
                    builder.AddAttribute(63, "type", "date");
                    builder.AddAttribute(64, "class", "form-control form-control-sm");
                    builder.AddAttribute(65, "disabled", !item.IsAssigned);
                    // A null ExpiredDate formats as an empty value, and the nullable binder lets
                    // the user clear the field back to null.
                    builder.AddAttribute(66, "value", BindConverter.FormatValue(item.ExpiredDate, "yyyy-MM-dd", CultureInfo.InvariantCulture));
                    builder.AddAttribute(67, "onchange", EventCallback.Factory.CreateBinder(this, (DateTime? value) => item.ExpiredDate = value, item.ExpiredDate, "yyyy-MM-dd", CultureInfo.InvariantCulture));
                    builder.SetUpdatesAttributeName("value");
                    builder.CloseElement();
                    builder.CloseElement();

                    builder.CloseElement();
                }
            }
            // Closes tbody, table, the table-responsive wrapper and the modal body, in that order.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            // Footer modal
            builder.OpenElement(69, "div");
            builder.AddAttribute(70, "class", "modal-footer bg-light px-4 py-3");
            builder.AddAttribute(71, "style", "border-bottom-left-radius: 16px; border-bottom-right-radius: 16px;");
            // Cancel only dismisses the modal and does not reset the edited rows.
            builder.AddMarkupContent(72, "<button type=\"button\" class=\"btn btn-light border px-4\" data-bs-dismiss=\"modal\" style=\"border-radius: 8px;\">Batal</button>");
            builder.OpenElement(73, "button");
            builder.AddAttribute(74, "type", "button");
            builder.AddAttribute(75, "class", "btn btn-primary px-4");
            // EventCallback.Factory.Create with this as receiver re-renders the component after
            // SaveMapping finishes.
            builder.AddAttribute(76, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, SaveMapping));
            builder.AddAttribute(77, "style", "background:#4f46e5; border:none; border-radius: 8px;");
            builder.AddContent(78, "Simpan Hak Akses");
            builder.CloseElement();
            builder.CloseElement();

            // Closes modal-content, modal-dialog and the outer modal div that carries the
            // userRoleModal id.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
