/*
 * Serves a server-interactive page that lists users, edits them in a modal form and deletes them,
 * with every action gated by menu permissions. LoadDataAsync fetches the users, then looks up
 * permissions by the page's own URL and fills the can* flags. Until it finishes, the page shows a
 * spinner; if View is denied, it shows an access-denied card. The table, toolbar, action buttons
 * and modal read shared fields (allUsers, selectedUsers, currentUser, isEditMode, modalTitle and
 * the flags). Each handler checks its permission again and calls LoadDataAsync after a successful
 * change so the table is refreshed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using CreditLife.Components.Shared;
using CreditLife.Helpers;
using CreditLife.Models.Users;
using CreditLife.Services.Setup.Application;
using CreditLife.Services.Users;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;

namespace CreditLife.Components.Pages.SecurityControl
{
    /// <summary>
    /// Makes the page routable under the main layout; the render mode comes from the nested
    /// attribute declared at the bottom of the class.
    /// </summary>
    [Microsoft.AspNetCore.Components.Layout(typeof(CreditLife.Components.Layout.MainLayout))]
    [Microsoft.AspNetCore.Components.Route("/creditlife/security/user-management")]
    [UserManagement.ServerRenderMode]
    public class UserManagement : ComponentBase
    {
        /// <summary>
        /// Shared inline style for both the text inputs and the boolean selects, so the fields in
        /// the form line up at the same height.
        /// </summary>
        private const string FieldStyle = "border-radius:8px; height:40px;";

        [Inject]
        private RoleMenuServices roleMenuServices { get; set; } = default!;

        [Inject]
        private UiHelperService UI { get; set; } = default!;

        [Inject]
        private IJSRuntime JS { get; set; } = default!;

        [Inject]
        private NavigationManager NavigationManager { get; set; } = default!;

        /// <summary>
        /// Starts true so the first render, which happens before LoadDataAsync returns, shows the
        /// spinner. Without it, canView would still be false and the page would show access denied.
        /// </summary>
        private bool isLoading = true;

        /// <summary>
        /// Replaced as a whole on each LoadDataAsync and handed to the table as its item source.
        /// </summary>
        private List<UserModels> allUsers = new();
        /// <summary>
        /// Holds the list the table last reported through SelectedItemsChanged; drives the
        /// bulk-delete button and its count.
        /// </summary>
        private List<UserModels> selectedUsers = new();
        /// <summary>
        /// Form model bound to the EditForm. The open-modal methods replace it with a new instance
        /// instead of reusing the old one.
        /// </summary>
        private UserModels currentUser = new();
        /// <summary>
        /// Heading shown in the modal; set by the create and edit openers before the modal is
        /// shown.
        /// </summary>
        private string modalTitle = "Create User";

        [Inject]
        private UserServices UserService { get; set; } = default!;

        /// <summary>
        /// All four default to false and are set only when the permission lookup returns a record.
        /// If the lookup returns null, they keep their earlier values, which on first load means no
        /// access.
        /// </summary>
        private bool canView;
        private bool canCreate;
        private bool canEdit;
        private bool canDelete;

        /// <summary>
        /// Captured when UserRoleManagement renders; the role button in each row calls Show on it,
        /// which works because the component is rendered in the same pass as the table.
        /// </summary>
        private UserRoleManagement userRoleModalRef = default!;

        /// <summary>
        /// LoadDataAsync requests its own render at the end, so nothing else is needed here.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            await LoadDataAsync();
        }

        /// <summary>
        /// Chooses between UpdateUserAsync and CreateUserAsync in SaveUser and disables the User ID
        /// input while editing.
        /// </summary>
        private bool isEditMode = false;

        /// <summary>
        /// Builds the page by hand with fixed sequence numbers; the two early returns mean only one
        /// of spinner, denial card or full page is ever emitted.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PageTitle>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddContent(0, "Claps - User Management")));
            builder.CloseComponent();

            if (isLoading)
            {
                builder.AddMarkupContent(2,
                    "<div class=\"container-fluid px-lg-4 py-5 text-center\">" +
                    "<div class=\"spinner-border text-primary\" role=\"status\" style=\"width: 3rem; height: 3rem;\">" +
                    "<span class=\"visually-hidden\">Loading...</span></div>" +
                    "<p class=\"text-muted small mt-3 fw-medium\">Memeriksa hak akses kewenangan sistem...</p></div>");
                return;
            }

            if (!canView)
            {
                RenderAccessDenied(builder);
                return;
            }

            builder.OpenElement(10, "div");
            builder.AddAttribute(11, "class", "container-fluid px-lg-4 py-4");
            builder.OpenElement(12, "div");
            builder.AddAttribute(13, "class", "row g-4");
            builder.AddMarkupContent(14,
                "<div class=\"col-12\"><div class=\"d-flex flex-column flex-lg-row align-items-lg-center justify-content-between p-2 gap-3\"><div>" +
                "<h3 class=\"fw-bold text-slate-800 tracking-tight mb-1\" style=\"color: #1e293b;\">User Management System</h3>" +
                "<p class=\"text-muted small mb-0\">Kelola kredensial hak akses, departemen, dan konfigurasi keamanan sistem data terpusat.</p>" +
                "</div></div></div>");

            // Passes all four flags so the note can show what the current user may do on this
            // page.
            builder.OpenComponent<PermissionNote>(15);
            builder.AddAttribute(16, "CanView", canView);
            builder.AddAttribute(17, "CanCreate", canCreate);
            builder.AddAttribute(18, "CanEdit", canEdit);
            builder.AddAttribute(19, "CanDelete", canDelete);
            builder.CloseComponent();

            // Dynamic reusable capsule table
            builder.OpenElement(20, "div");
            builder.AddAttribute(21, "class", "col-12");
            builder.OpenElement(22, "div");
            builder.AddAttribute(23, "class", "bg-dashboard-card shadow-sm overflow-hidden rounded-3 border");
            // The table is placed inside a region at sequence 24, so its inner sequence numbers
            // can restart at 0 without clashing with the page's.
            RenderUserTable(builder, 24);
            builder.CloseElement();
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();

            // The modal sits outside the card but stays in the tree while the page is shown, so
            // the #userFormModal selector used by the open and close calls always finds it.
            RenderUserFormModal(builder, 30);

            // Rendered once and hidden until Show is called; the capture stores the instance in
            // userRoleModalRef.
            builder.OpenComponent<UserRoleManagement>(31);
            builder.AddComponentReferenceCapture(32, reference => userRoleModalRef = (UserRoleManagement)reference);
            builder.CloseComponent();
        }

        /// <summary>
        /// Card shown when View permission is missing; its only action navigates to the executive
        /// dashboard route.
        /// </summary>
        private void RenderAccessDenied(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "container-fluid px-lg-4 py-5 text-center");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "card shadow-sm border-0 rounded-4 p-5 mx-auto");
            builder.AddAttribute(4, "style", "max-width: 500px; background: #ffffff;");
            builder.AddMarkupContent(5,
                "<div class=\"mb-3\"><i class=\"fas fa-ban text-danger fa-3x\"></i></div>" +
                "<h4 class=\"fw-bold text-dark mb-2\">Akses Ditolak</h4>" +
                "<p class=\"text-muted small mb-4\">Anda tidak memiliki kewenangan (*View Permission*) untuk mengakses modul User Management ini. Silakan hubungi Administrator.</p>");
            builder.OpenElement(6, "button");
            builder.AddAttribute(7, "class", "btn btn-secondary px-4 rounded-3 text-white");
            builder.AddAttribute(8, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => NavigationManager.NavigateTo("/creditlife/dashboard/executive")));
            builder.AddMarkupContent(9, "<i class=\"fas fa-arrow-left me-2\"></i> Kembali ke Dashboard");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Feeds the generic table its data, callbacks and fragments. The selection checkboxes
        /// appear only with Delete permission, because the selection is only used for bulk delete.
        /// </summary>
        private void RenderUserTable(RenderTreeBuilder builder, int sequence)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<TableCapsule<UserModels>>(0);
            builder.AddAttribute(1, "Items", allUsers);
            builder.AddAttribute(2, "OnExport", EventCallback.Factory.Create(this, HandleExport));
            builder.AddAttribute(3, "SelectedItemsChanged", EventCallback.Factory.Create<List<UserModels>>(this, OnSelectionChanged));
            builder.AddAttribute(4, "ShowCheckbox", canDelete);
            builder.AddAttribute(5, "FilterFunction", new Func<UserModels, string, bool>(SearchFilter));
            // Both fragments are method groups, so they read canCreate, selectedUsers and the
            // other fields each time the table renders them rather than when this line runs.
            builder.AddAttribute(6, "ToolbarActions", (RenderFragment)RenderToolbarActions);
            builder.AddAttribute(7, "ChildContent", (RenderFragment)RenderColumns);
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// Add button needs Create permission; the delete button needs Delete permission and at
        /// least one selected row. For example, three selected rows show as Hapus (3).
        /// </summary>
        private void RenderToolbarActions(RenderTreeBuilder toolbar)
        {
            if (canCreate)
            {
                toolbar.OpenElement(0, "button");
                toolbar.AddAttribute(1, "class", "btn btn-theme shadow-sm rounded-3 text-white");
                toolbar.AddAttribute(2, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OpenCreateModal));
                toolbar.AddAttribute(3, "style", "background: #4f46e5; border: none;");
                toolbar.AddMarkupContent(4, "<i class=\"fas fa-plus me-1\"></i> <span class=\"d-none d-lg-inline\">Tambah User Baru</span>");
                toolbar.CloseElement();
            }

            if (canDelete && selectedUsers.Any())
            {
                toolbar.OpenElement(5, "button");
                toolbar.AddAttribute(6, "class", "btn btn-danger shadow-sm rounded-3 ms-2");
                toolbar.AddAttribute(7, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ConfirmBulkDelete));
                toolbar.AddMarkupContent(8, "<i class=\"fas fa-trash-alt me-1\"></i> Hapus (");
                toolbar.AddContent(9, selectedUsers.Count);
                toolbar.AddMarkupContent(10, ")");
                toolbar.CloseElement();
            }
        }

        /// <summary>
        /// Declares each column as a TableColumn with a per-row template; columns given a sort key
        /// name a UserModels property as a string, and columns with null get no SortKey attribute.
        /// </summary>
        private void RenderColumns(RenderTreeBuilder columns)
        {
            AddColumn(columns, 0, "PROFILE", null, "text-center", item => cell =>
            {
                cell.OpenElement(0, "div");
                cell.AddAttribute(1, "class", "d-flex justify-content-center");
                cell.AddAttribute(2, "style", "width: 65px;");
                cell.OpenElement(3, "div");
                cell.AddAttribute(4, "class", "avatar-badge");
                cell.AddAttribute(5, "style", "width: 35px; height: 35px;");
                // Avatar shows the upper-cased first letter of the username, so admin gives A; a
                // null or empty username falls back to U.
                cell.AddContent(6, string.IsNullOrEmpty(item.Username) ? "U" : item.Username.Substring(0, 1).ToUpper());
                cell.CloseElement();
                cell.CloseElement();
            });

            AddColumn(columns, 1, "USER ID", "UserId", null, item => cell => AddSpan(cell, "fw-bold text-dark", item.UserId));

            AddColumn(columns, 2, "USERNAME", "Username", null, item => cell => AddSpan(cell, "fw-semibold", item.Username));

            AddColumn(columns, 3, "EMAIL ADDRESS", "Email", null, item => cell => AddSpan(cell, "text-secondary small", item.Email));

            AddColumn(columns, 4, "DEPARTMENT", "Department", null, item => cell =>
                AddSpan(cell, "badge bg-light text-dark border px-2 py-1 rounded fw-medium", item.Department ?? "-"));

            // A row always shows exactly one of ACTIVE or INACTIVE, and a LOCKED badge in front of
            // it when the account is locked out, so a locked active user shows both.
            AddColumn(columns, 5, "STATUS", null, null, item => cell =>
            {
                if (item.IsLockedOut)
                {
                    cell.AddMarkupContent(0, "<span class=\"badge rounded-pill bg-opacity-15 text-bg-warning px-3 py-2 me-1\">LOCKED</span>");
                }
                if (item.IsActive)
                {
                    cell.AddMarkupContent(1, "<span class=\"badge rounded-pill bg-opacity-15 text-bg-success px-3 py-2\">ACTIVE</span>");
                }
                else
                {
                    cell.AddMarkupContent(2, "<span class=\"badge rounded-pill bg-opacity-15 text-bg-danger px-3 py-2\">INACTIVE</span>");
                }
            });

            // Formats the date as a two-digit day, abbreviated month name and four-digit year,
            // using the current culture for the month name.
            AddColumn(columns, 6, "CREATED", "CreatedAt", null, item => cell =>
                AddSpan(cell, "badge bg-light text-dark border px-2 py-1 rounded fw-medium", item.CreatedAt.ToString("dd MMM yyyy") ?? "-"));

            AddColumn(columns, 7, "UDPDATED", "UpdatedAt", null, item => cell =>
                AddSpan(cell, "badge bg-light text-dark border px-2 py-1 rounded fw-medium", item.UpdatedAt.ToString("dd MMM yyyy") ?? "-"));

            // The ACTION column is omitted entirely when the user can neither edit nor delete, so
            // no empty column appears.
            if (canEdit || canDelete)
            {
                AddColumn(columns, 8, "ACTION", null, "", item => cell =>
                {
                    cell.OpenElement(0, "div");
                    cell.AddAttribute(1, "class", "d-flex justify-content-center gap-1");

                    if (canEdit)
                    {
                        // The unlock button appears only on locked rows; the role and edit buttons
                        // appear on every row when editing is allowed.
                        if (item.IsLockedOut)
                        {
                            AddIconButton(cell, 2, "btn btn-sm btn-light border text-success", "Buka Kunci Akun", "fas fa-unlock", () => ConfirmUnlockUser(item));
                        }

                        // Passes the row's id and name to the role modal captured earlier in
                        // BuildRenderTree.
                        AddIconButton(cell, 3, "btn btn-sm btn-light border text-primary", "Atur Privilese Role", "fas fa-user-shield", () => userRoleModalRef.Show(item.UserId, item.Username));
                        AddIconButton(cell, 4, "btn btn-sm btn-light border text-warning", "Edit Akun", "fas fa-pencil-alt", () => OpenEditModal(item));
                    }

                    if (canDelete)
                    {
                        AddIconButton(cell, 5, "btn btn-sm btn-light border text-danger", "Hapus User", "fas fa-trash-alt", () => ConfirmSingleDelete(item.UserId, item.Username));
                    }

                    cell.CloseElement();
                });
            }
        }

        /// <summary>
        /// Wraps each column in its own region so every column can use sequences 0 to 4 internally.
        /// SortKey and Class are left out when null, so the column keeps its own defaults; an empty
        /// string still sets Class.
        /// </summary>
        private static void AddColumn(RenderTreeBuilder builder, int sequence, string title, string? sortKey, string? cssClass, RenderFragment<UserModels> cellTemplate)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<TableColumn<UserModels>>(0);
            builder.AddAttribute(1, "Title", title);
            if (sortKey != null) builder.AddAttribute(2, "SortKey", sortKey);
            if (cssClass != null) builder.AddAttribute(3, "Class", cssClass);
            builder.AddAttribute(4, "CellTemplate", cellTemplate);
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// Renders text as content, not markup, so user values are encoded; a null text renders an
        /// empty span.
        /// </summary>
        private static void AddSpan(RenderTreeBuilder builder, string cssClass, string? text)
        {
            builder.OpenElement(0, "span");
            builder.AddAttribute(1, "class", cssClass);
            builder.AddContent(2, text);
            builder.CloseElement();
        }

        /// <summary>
        /// The click handler is a Func&lt;Task&gt;, so the event callback awaits it and the page
        /// re-renders after the async work finishes. The region lets several buttons in one cell
        /// reuse sequences 0 to 4.
        /// </summary>
        private void AddIconButton(RenderTreeBuilder builder, int sequence, string cssClass, string title, string icon, Func<Task> onClick)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "button");
            builder.AddAttribute(1, "class", cssClass);
            builder.AddAttribute(2, "title", title);
            builder.AddAttribute(3, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, onClick));
            builder.AddMarkupContent(4, $"<i class=\"{icon}\"></i>");
            builder.CloseElement();
            builder.CloseRegion();
        }

        /// <summary>
        /// Modal shell whose id must match the selector passed to UI.ShowModalAsync and
        /// HideModalAsync. The header close button and the footer Cancel button dismiss it through
        /// the data-bs-dismiss attribute, without calling back into this class.
        /// </summary>
        private void RenderUserFormModal(RenderTreeBuilder builder, int sequence)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "modal fade");
            builder.AddAttribute(2, "id", "userFormModal");
            builder.AddAttribute(3, "tabindex", "-1");
            builder.AddAttribute(4, "aria-hidden", "true");
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "modal-dialog modal-lg modal-dialog-centered");
            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "modal-content modal-content-round");

            builder.OpenElement(9, "div");
            builder.AddAttribute(10, "class", "modal-header bg-light");
            builder.OpenElement(11, "div");
            builder.OpenElement(12, "h5");
            builder.AddAttribute(13, "class", "modal-title fw-bold mb-0");
            builder.AddContent(14, modalTitle);
            builder.CloseElement();
            builder.AddMarkupContent(15, "<small class=\"text-muted\">Isi parameter data pengguna dengan validitas otentik.</small>");
            builder.CloseElement();
            builder.AddMarkupContent(16, "<button type=\"button\" class=\"btn-close\" data-bs-dismiss=\"modal\"></button>");
            builder.CloseElement();

            // OnValidSubmit calls SaveUser only after the form's validation passes. The child
            // content ignores the EditContext argument and renders RenderFormContent.
            builder.OpenComponent<EditForm>(17);
            builder.AddAttribute(18, "Model", currentUser);
            builder.AddAttribute(19, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, SaveUser));
            builder.AddAttribute(20, "ChildContent", (RenderFragment<EditContext>)(context => RenderFormContent));
            builder.CloseComponent();

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseRegion();
        }

        /// <summary>
        /// The validator comes first so the data annotations on UserModels are checked on submit.
        /// The footer's submit button sits inside the EditForm, which is what triggers the form
        /// submission.
        /// </summary>
        private void RenderFormContent(RenderTreeBuilder form)
        {
            form.OpenComponent<DataAnnotationsValidator>(0);
            form.CloseComponent();

            form.OpenElement(1, "div");
            form.AddAttribute(2, "class", "modal-body p-4");
            form.OpenElement(3, "div");
            form.AddAttribute(4, "class", "row g-3");

            // Disabled in edit mode, so the id copied from the row stays the one sent to
            // UpdateUserAsync; in create mode it is typed in and validated.
            AddTextField(form, 5, "User ID", null, "e.g., user001", isEditMode,
                currentUser.UserId, value => currentUser.UserId = value, () => currentUser.UserId, true);
            AddTextField(form, 6, "Employee No", null, "Nomor Induk Pegawai", null,
                currentUser.EmployeeNo, value => currentUser.EmployeeNo = value, () => currentUser.EmployeeNo, true);
            AddTextField(form, 7, "Username", null, null, null,
                currentUser.Username, value => currentUser.Username = value, () => currentUser.Username, true);
            AddTextField(form, 8, "Email Address", "email", "corporate@quatedor.example", null,
                currentUser.Email, value => currentUser.Email = value, () => currentUser.Email, true);
            // Passes true for disabled, so the password input is read-only in both modes, and
            // showValidation is false, so no message is shown under it.
            AddTextField(form, 9, "Password", "password", "Default...", true,
                currentUser.Password, value => currentUser.Password = value, () => currentUser.Password, false);
            AddTextField(form, 10, "Department", null, null, null,
                currentUser.Department, value => currentUser.Department = value, () => currentUser.Department, false);

            // Option strings must be exactly true or false so InputSelect<bool> can parse the
            // chosen value back into the bool.
            AddBoolSelect(form, 11, "Status Akun",
                currentUser.IsActive, value => currentUser.IsActive = value, () => currentUser.IsActive,
                ("true", "ACTIVE"), ("false", "INACTIVE"));
            AddBoolSelect(form, 12, "Status Kunci (Lockout)",
                currentUser.IsLockedOut, value => currentUser.IsLockedOut = value, () => currentUser.IsLockedOut,
                ("false", "UNLOCKED"), ("true", "LOCKED"));

            form.CloseElement();
            form.CloseElement();

            form.AddMarkupContent(13,
                "<div class=\"modal-footer bg-light px-4 py-3\" style=\"border-bottom-left-radius: 16px; border-bottom-right-radius: 16px;\">" +
                "<button type=\"button\" class=\"btn btn-light border px-4\" data-bs-dismiss=\"modal\" style=\"border-radius: 8px;\">Cancel</button>" +
                "<button type=\"submit\" class=\"btn btn-theme px-4\" style=\"background:#4f46e5; border:none; border-radius: 8px; color: white;\">Save Changes</button>" +
                "</div>");
        }

        /// <summary>
        /// A null type or placeholder leaves that attribute off; a null disabled leaves disabled
        /// off as well. ValueExpression names the bound property so the edit context can track it.
        /// ValidationMessage reuses the same expression, so its messages match the input.
        /// </summary>
        private void AddTextField(RenderTreeBuilder builder, int sequence, string label, string? type, string? placeholder, bool? disabled,
            string value, Action<string> setValue, Expression<Func<string>> valueExpression, bool showValidation)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "col-md-6");
            builder.AddMarkupContent(2, $"<label class=\"form-label fw-semibold text-secondary small\">{label}</label>");

            builder.OpenComponent<InputText>(3);
            if (type != null) builder.AddAttribute(4, "type", type);
            builder.AddAttribute(5, "class", "form-control");
            if (placeholder != null) builder.AddAttribute(6, "placeholder", placeholder);
            builder.AddAttribute(7, "style", FieldStyle);
            if (disabled.HasValue) builder.AddAttribute(8, "disabled", disabled.Value);
            builder.AddAttribute(9, "Value", value);
            builder.AddAttribute(10, "ValueChanged", EventCallback.Factory.Create(this, setValue));
            builder.AddAttribute(11, "ValueExpression", valueExpression);
            builder.CloseComponent();

            if (showValidation)
            {
                builder.OpenElement(12, "div");
                builder.AddAttribute(13, "class", "text-danger small mt-1");
                builder.OpenComponent<ValidationMessage<string>>(14);
                builder.AddAttribute(15, "For", valueExpression);
                builder.CloseComponent();
                builder.CloseElement();
            }

            builder.CloseElement();
            builder.CloseRegion();
        }

        /// <summary>
        /// Renders a dropdown for a bool property; each option tuple becomes raw option markup, and
        /// the selected option's value string is parsed into the bool by InputSelect&lt;bool&gt;.
        /// </summary>
        private void AddBoolSelect(RenderTreeBuilder builder, int sequence, string label,
            bool value, Action<bool> setValue, Expression<Func<bool>> valueExpression,
            params (string Value, string Text)[] options)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "col-md-6");
            builder.AddMarkupContent(2, $"<label class=\"form-label fw-semibold text-secondary small\">{label}</label>");

            builder.OpenComponent<InputSelect<bool>>(3);
            builder.AddAttribute(4, "class", "form-select");
            builder.AddAttribute(5, "style", FieldStyle);
            builder.AddAttribute(6, "Value", value);
            builder.AddAttribute(7, "ValueChanged", EventCallback.Factory.Create(this, setValue));
            builder.AddAttribute(8, "ValueExpression", valueExpression);
            builder.AddAttribute(9, "ChildContent", (RenderFragment)(select =>
            {
                foreach (var option in options)
                {
                    select.AddMarkupContent(0, $"<option value=\"{option.Value}\">{option.Text}</option>");
                }
            }));
            builder.CloseComponent();

            builder.CloseElement();
            builder.CloseRegion();
        }

        /// <summary>
        /// Sets the spinner flag, reloads the users, then reads permissions for the current page.
        /// The same method runs after every successful save, unlock or delete, so those actions
        /// also refresh the permission flags.
        /// </summary>
        private async Task LoadDataAsync()
        {
            isLoading = true;
            allUsers = await UserService.GetAllUsersAsync();

            // 1. Hitung path relatif URL aktif
            string currentPath = "/" + NavigationManager.ToBaseRelativePath(NavigationManager.Uri);
            // Drops the query string so the permission lookup sees only the path; under the base
            // URI, creditlife/security/user-management?tab=2 becomes
            // /creditlife/security/user-management.
            if (currentPath.Contains("?")) currentPath = currentPath.Split('?')[0];

            // 2. Ambil hak akses menu berdasarkan URL
            if (await roleMenuServices.GetMenuPermissionsByUrlAsync(currentPath) is var permission && permission != null)
            {
                // The permission's Update flag drives canEdit, which covers editing, unlocking and
                // role assignment.
                canView = permission.View;
                canCreate = permission.Create;
                canEdit = permission.Update;
                canDelete = permission.Delete;
            }

            isLoading = false;
            // Requests a render so the spinner is replaced by the table or the denial card once
            // loading is done.
            StateHasChanged();
        }

        /// <summary>
        /// Fresh model with active, unlocked and zero failed logins as defaults. A new instance
        /// lets the EditForm start a new edit context, so earlier input and validation messages are
        /// dropped.
        /// </summary>
        private async Task OpenCreateModal()
        {
            if (!canCreate) return;

            isEditMode = false;
            modalTitle = "Create New User";
            currentUser = new UserModels
                {
                    IsActive = true,
                    IsLockedOut = false,
                    FailedLoginAttempts = 0
                };

            await UI.ShowModalAsync("#userFormModal");
        }

        /// <summary>
        /// Copies the row's fields into a new object, so typing in the form does not change the row
        /// in allUsers before a save succeeds; UpdatedAt is not copied.
        /// </summary>
        private async Task OpenEditModal(UserModels user)
        {
            if (!canEdit) return;

            isEditMode = true;
            modalTitle = $"Update User Profile: {user.UserId}";
            currentUser = new UserModels
                {
                    UserId = user.UserId,
                    EmployeeNo = user.EmployeeNo,
                    Username = user.Username,
                    Email = user.Email,
                    Password = user.Password,
                    Department = user.Department,
                    IsActive = user.IsActive,
                    IsLockedOut = user.IsLockedOut,
                    FailedLoginAttempts = user.FailedLoginAttempts,
                    CreatedAt = user.CreatedAt
                };

            await UI.ShowModalAsync("#userFormModal");
        }

        /// <summary>
        /// Checks the permission that matches the current mode, then creates or updates; on success
        /// it closes the modal, reloads and shows the service message.
        /// </summary>
        private async Task SaveUser()
        {
            if (isEditMode && !canEdit) return;
            if (!isEditMode && !canCreate) return;

            // An unlocked account always saves with zero failed logins; for example, a user with 3
            // attempts whose lock is cleared in the form is saved with 0.
            if (!currentUser.IsLockedOut) currentUser.FailedLoginAttempts = 0;

            var result = isEditMode
                ? await UserService.UpdateUserAsync(currentUser)
                : await UserService.CreateUserAsync(currentUser);

            // On failure the modal stays open so the input is kept.
            if (result.Success)
            {
                await UI.HideModalAsync("#userFormModal");
                await LoadDataAsync();
                await UI.ShowSuccessAsync("Saved!", result.Message);
            }
            else
            {
                await UI.ShowErrorAsync("Gagal", result.Message);
            }
        }

        /// <summary>
        /// Works on the row object itself rather than a copy, so the table reflects the change at
        /// once. The count saved just below is what the failure branch restores.
        /// </summary>
        private async Task ConfirmUnlockUser(UserModels user)
        {
            if (!canEdit) return;

            bool confirm = await UI.ConfirmAsync("Buka Kunci Akun?", $"Apakah Anda yakin ingin membuka akses untuk {user.Username} yang terkunci?", "Ya, Lanjutkan", false);
            if (confirm)
            {
                var failedAttempts = user.FailedLoginAttempts;
                user.IsLockedOut = false;
                user.FailedLoginAttempts = 0;

                var result = await UserService.UpdateUserAsync(user);

                if (result.Success)
                {
                    await LoadDataAsync();
                    await UI.ShowSuccessAsync("Unlocked!", $"Akun {user.Username} berhasil dibuka dan siap digunakan.");
                }
                else
                {
                    // The unlock changed the row object from allUsers in place, so the lock flag
                    // and the failed-login count are set back when the save fails. Without this,
                    // the row would show as unlocked while it is still locked on the server.
                    user.IsLockedOut = true;
                    user.FailedLoginAttempts = failedAttempts;
                    await UI.ShowErrorAsync("Gagal", result.Message);
                }
            }
        }

        /// <summary>
        /// Deletes by id after confirmation and reloads the list only on success, so a failed
        /// delete leaves the table unchanged.
        /// </summary>
        private async Task ConfirmSingleDelete(string userId, string name)
        {
            if (!canDelete) return;

            bool confirm = await UI.ConfirmAsync("Delete User?", $"Are you sure you want to delete {name}?", "Ya, Lanjutkan", true);
            if (confirm)
            {
                var result = await UserService.DeleteUserAsync(userId);
                if (result.Success)
                {
                    await LoadDataAsync();
                    await UI.ShowSuccessAsync("Deleted!", result.Message);
                }
                else
                {
                    await UI.ShowErrorAsync("Gagal", result.Message);
                }
            }
        }

        private async Task ConfirmBulkDelete()
        {
            if (!canDelete) return;

            bool confirm = await UI.ConfirmAsync("Delete Selected?", $"Delete {selectedUsers.Count} selected items permanently?", "Ya, Lanjutkan", true);
            if (confirm)
            {
                // Deletes run one at a time. The list is reloaded if at least one delete
                // succeeded, so rows that were removed disappear even when others failed; each
                // failure's message is shown.
                bool anySuccess = false;
                var errors = new List<string>();
                // Iterates over a snapshot copy, so the loop is unaffected if the table replaces
                // selectedUsers during one of the awaited deletes.
                foreach (var user in selectedUsers.ToList())
                {
                    var result = await UserService.DeleteUserAsync(user.UserId);
                    if (result.Success) anySuccess = true;
                    else errors.Add(result.Message);
                }

                // With three selected and one failure, the two removals trigger a reload and the
                // error shows the single message. If all three fail, there is no reload and the
                // selection is kept.
                if (anySuccess)
                {
                    selectedUsers.Clear();
                    await LoadDataAsync();
                }

                if (errors.Count == 0)
                    await UI.ShowSuccessAsync("Deleted!", "Selected users removed successfully.");
                else
                    await UI.ShowErrorAsync("Gagal", string.Join("; ", errors));
            }
        }

        /// <summary>
        /// Case-insensitive substring match on id, username, email and department; a null field
        /// counts as no match, so searching ADM matches a username of admin.
        /// </summary>
        private bool SearchFilter(UserModels item, string search)
        {
            return (item.UserId?.Contains(search, StringComparison.OrdinalIgnoreCase) ?? false) ||
                   (item.Username?.Contains(search, StringComparison.OrdinalIgnoreCase) ?? false) ||
                   (item.Email?.Contains(search, StringComparison.OrdinalIgnoreCase) ?? false) ||
                   (item.Department?.Contains(search, StringComparison.OrdinalIgnoreCase) ?? false);
        }

        /// <summary>
        /// Stores the table's list as it is, with no copy, and the toolbar shows its count on the
        /// next render.
        /// </summary>
        private void OnSelectionChanged(List<UserModels> items)
        {
            selectedUsers = items;
        }

        /// <summary>
        /// Export only shows a notice through the UI helper; no data is produced here.
        /// </summary>
        private async Task HandleExport()
        {
            await UI.ShowSuccessAsync("Info", "Download Data terpicu!");
        }

        /// <summary>
        /// Nested attribute that supplies the page's render mode, used by the attribute on the
        /// class.
        /// </summary>
        private sealed class ServerRenderModeAttribute : RenderModeAttribute
        {
            public override IComponentRenderMode Mode => RenderMode.InteractiveServer;
        }
    }
}
