/*
 * Renders a Bootstrap modal with a permission matrix for one role: one table row per menu and
 * eleven permission checkboxes per row. Show records the role, loads the hierarchical menu tree
 * and the role's saved rows, and flattens the tree depth-first into matrixStateList with an indent
 * level per row. It then opens the modal through the JavaScript function manageModal. Checkbox
 * changes write straight into each row's RoleMenuModels through the binding helpers, and
 * SaveMapping sends every row to RoleMenuService. SaveMapping expects matrixStateList to have been
 * filled by Show.
 */
using CreditLife.Models.Setup.Application;
using CreditLife.Services.Setup.Application;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;

namespace CreditLife.Components.Pages.Setup.Application;

public class RoleMenu : ComponentBase
{
    /// <summary>
    /// Daftar label kolom hak akses yang ditampilkan pada header tabel matriks.
    /// </summary>
    private static readonly string[] PermissionColumns =
    {
        "View", "Create", "Update", "Delete", "Approve", "Reject",
        "Import", "Export", "Print", "Download", "Upload"
    };

    /// <summary>
    /// Layanan antarmuka JavaScript untuk manajemen modal dan notifikasi.
    /// </summary>
    [Inject] private IJSRuntime JS { get; set; } = default!;

    /// <summary>
    /// Layanan basis data operasional struktur menu komponen antarmuka pengguna.
    /// </summary>
    [Inject] private MenuServices MenuService { get; set; } = default!;

    /// <summary>
    /// Layanan basis data hubungan kustom relasional matriks pemetaan otorisasi peran pengguna.
    /// </summary>
    [Inject] private RoleMenuServices RoleMenuService { get; set; } = default!;

    /// <summary>
    /// Nama eksplisit label peran pengguna sistem yang disoroti saat struktur daftar panel modal dialog dimuat.
    /// </summary>
    public string TargetRoleName { get; private set; } = string.Empty;

    /// <summary>
    /// Identitas spesifik kelas siklus operasional hak akses peran pengguna yang divalidasi terkendali pada memori lokal komponen.
    /// </summary>
    private int targetRoleId = 0;

    /// <summary>
    /// Private matrix grid state registry engine container allocation map wrapper lists.
    /// </summary>
    private List<MenuMatrixWrapper>? matrixStateList;

    /// <summary>
    /// Properti perantara presentasi checkbox header universal pengendali total seleksi operasional operasi massal satuan blok matriks tabel layar grid.
    /// </summary>
    private bool IsHeaderAllChecked
    {
        // Empty is checked explicitly because All returns true on an empty sequence, which would
        // show the header box as checked with no rows.
        get => matrixStateList != null && matrixStateList.Any() && matrixStateList.All(x => x.IsAllChecked);
        // Setting the header value writes to every row's IsAllChecked, so one click sets or clears
        // all eleven flags on all rows; while loading the list is null and the click is ignored.
        set
        {
            if (matrixStateList == null) return;
            foreach (var item in matrixStateList)
            {
                item.IsAllChecked = value;
            }
        }
    }

    /// <summary>
    /// Menyusun tampilan modal matriks hak akses beserta tabel menu dan tombol aksi.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Sequence numbers are fixed literals so Blazor's diff can match elements between renders;
        // the id matrixModal is the selector that Show and SaveMapping pass to manageModal.
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "modal fade");
        builder.AddAttribute(2, "id", "matrixModal");
        builder.AddAttribute(3, "tabindex", "-1");
        builder.AddAttribute(4, "aria-hidden", "true");

        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "modal-dialog modal-dialog-centered modal-xl");

        builder.OpenElement(7, "div");
        builder.AddAttribute(8, "class", "modal-content border-0 shadow-lg");
        builder.AddAttribute(9, "style", "border-radius: 16px;");

        // Header modal
        builder.OpenElement(10, "div");
        builder.AddAttribute(11, "class", "modal-header bg-theme text-white px-4 py-3");
        builder.OpenElement(12, "div");
        builder.AddMarkupContent(13, "<h5 class=\"modal-title fw-bold mb-0\">Security Permission Matrix Mapping</h5>");
        builder.OpenElement(14, "small");
        builder.AddAttribute(15, "class", "text-white text-opacity-75");
        builder.AddContent(16, "Otorisasi matriks akses operasional untuk Role: ");
        builder.OpenElement(17, "strong");
        builder.AddContent(18, TargetRoleName);
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(19, "<button type=\"button\" class=\"btn-close btn-close-white\" data-bs-dismiss=\"modal\"></button>");
        builder.CloseElement();

        // Body modal
        builder.OpenElement(21, "div");
        builder.AddAttribute(22, "class", "modal-body p-0");
        builder.AddAttribute(23, "style", "max-height: 65vh; overflow-y: auto;");
        builder.OpenElement(24, "div");
        builder.AddAttribute(25, "class", "table-responsive");
        builder.OpenElement(26, "table");
        builder.AddAttribute(27, "class", "table table-striped table-hover align-middle mb-0 text-center small");

        builder.OpenElement(28, "thead");
        builder.AddAttribute(29, "class", "bg-dark text-white sticky-top align-middle");
        builder.OpenElement(30, "tr");
        builder.OpenElement(31, "th");
        builder.AddAttribute(32, "style", "width: 65px;");
        builder.AddAttribute(33, "class", "fw-bold text-info text-center ");
        // RenderCheckbox opens a region at 34, so its inner sequence numbers start over and cannot
        // collide with this element's numbers.
        RenderCheckbox(builder, 34, "form-check-input border-info", IsHeaderAllChecked, v => IsHeaderAllChecked = v);
        builder.CloseElement();
        builder.AddMarkupContent(40, "<th class=\"text-start ps-4\" style=\"min-width: 260px;\">Struktur Modul Menu</th>");
        foreach (var column in PermissionColumns)
        {
            // Each header cell reuses sequence 41, the usual pattern for content produced inside a
            // loop.
            builder.AddMarkupContent(41, $"<th style=\"width: 70px;\">{column}</th>");
        }
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(53, "tbody");
        // The null state only occurs between the reset at the start of Show and the end of
        // loading.
        if (matrixStateList == null)
        {
            builder.AddMarkupContent(54, "<tr><td colspan=\"13\" class=\"py-5 text-center\"><div class=\"spinner-border text-primary spinner-border-sm\" role=\"status\"></div>\r\n                                        <span class=\"ms-2 text-muted\">Membangun struktur matriks menu...</span></td></tr>");
        }
        else
        {
            foreach (var state in matrixStateList)
            {
                builder.OpenElement(55, "tr");

                builder.OpenElement(56, "td");
                builder.AddAttribute(57, "class", "text-center");
                // The row select-all box reads the row's IsAllChecked, and its setter overwrites
                // all eleven permission flags of that row.
                RenderCheckbox(builder, 58, "form-check-input border-info", state.IsAllChecked, v => state.IsAllChecked = v);
                builder.CloseElement();

                builder.OpenElement(64, "td");
                builder.AddAttribute(65, "class", "text-start ps-4 fw-semibold text-dark");
                builder.OpenElement(66, "span");
                // The spacer width is IndentLevel times 20 pixels, so a grandchild menu at level 2
                // is indented 40px.
                builder.AddAttribute(67, "style", "display: inline-block; width: " + (state.IndentLevel * 20).ToString() + "px;");
                builder.CloseElement();
                // Level 0 gets a closed folder icon, level 1 an open folder in info colour, and
                // any deeper level a muted open folder.
                if (state.IndentLevel == 0)
                {
                    builder.AddMarkupContent(68, "<i class=\"fas fa-folder text-warning me-1\"></i>");
                }
                else if (state.IndentLevel == 1)
                {
                    builder.AddMarkupContent(69, "<i class=\"fas fa-folder-open text-info me-1\"></i>");
                }
                else
                {
                    builder.AddMarkupContent(70, "<i class=\"fas fa-folder-open text-muted me-1\"></i>");
                }
                builder.AddContent(71, state.MenuName);
                builder.CloseElement();

                // The View cell passes null for disabled, so it has no disabled attribute and can
                // always be toggled; after storing the new value the handler clears the dependent
                // flags when View was unchecked.
                RenderPermissionCell(builder, 73, state.RowData.View, v =>
                {
                    state.RowData.View = v;
                    OnViewPermissionChanged(state);
                }, null);
                // The ten remaining cells are disabled while View is false. Because this is
                // computed at render time, the re-render after the View change enables or disables
                // them.
                RenderPermissionCell(builder, 80, state.RowData.Create, v => state.RowData.Create = v, !state.RowData.View);
                RenderPermissionCell(builder, 88, state.RowData.Update, v => state.RowData.Update = v, !state.RowData.View);
                RenderPermissionCell(builder, 96, state.RowData.Delete, v => state.RowData.Delete = v, !state.RowData.View);
                RenderPermissionCell(builder, 104, state.RowData.Approve, v => state.RowData.Approve = v, !state.RowData.View);
                RenderPermissionCell(builder, 112, state.RowData.Reject, v => state.RowData.Reject = v, !state.RowData.View);
                RenderPermissionCell(builder, 120, state.RowData.Import, v => state.RowData.Import = v, !state.RowData.View);
                RenderPermissionCell(builder, 128, state.RowData.Export, v => state.RowData.Export = v, !state.RowData.View);
                RenderPermissionCell(builder, 136, state.RowData.Print, v => state.RowData.Print = v, !state.RowData.View);
                RenderPermissionCell(builder, 144, state.RowData.Download, v => state.RowData.Download = v, !state.RowData.View);
                RenderPermissionCell(builder, 152, state.RowData.Upload, v => state.RowData.Upload = v, !state.RowData.View);

                builder.CloseElement();
            }
        }
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();

        // Footer modal
        builder.OpenElement(160, "div");
        builder.AddAttribute(161, "class", "modal-footer bg-light px-4 py-3");
        builder.AddAttribute(162, "style", "border-bottom-left-radius: 16px; border-bottom-right-radius: 16px;");
        builder.AddMarkupContent(163, "<button type=\"button\" class=\"btn btn-light border px-4\" data-bs-dismiss=\"modal\" style=\"border-radius: 8px;\">Batal</button>");
        builder.OpenElement(164, "button");
        builder.AddAttribute(165, "type", "button");
        builder.AddAttribute(166, "class", "btn btn-theme px-4");
        builder.AddAttribute(167, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, SaveMapping));
        builder.AddAttribute(168, "style", "background:#4f46e5; border:none; border-radius: 8px;");
        builder.AddContent(169, "Simpan Hak Akses");
        builder.CloseElement();
        builder.CloseElement();

        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Menyusun satu sel tabel berisi checkbox hak akses yang terikat ke nilai baris matriks.
    /// </summary>
    private void RenderPermissionCell(RenderTreeBuilder builder, int sequence, bool value, Action<bool> setter, bool? disabled)
    {
        // The region restarts inner numbering at 0, so every cell can use the same inner sequence
        // numbers while each call keeps its own outer sequence.
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "td");
        RenderCheckbox(builder, 1, "form-check-input", value, setter, disabled);
        builder.CloseElement();
        builder.CloseRegion();
    }

    /// <summary>
    /// Menyusun elemen checkbox dengan pengikatan dua arah terhadap nilai boolean.
    /// </summary>
    private void RenderCheckbox(RenderTreeBuilder builder, int sequence, string cssClass, bool value, Action<bool> setter, bool? disabled = null)
    {
        // Mirrors what @bind produces for a checkbox. The value is formatted into checked, and
        // CreateBinder parses the change event back to bool and passes it to setter.
        // SetUpdatesAttributeName tells the renderer that the event changes checked.
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "input");
        builder.AddAttribute(1, "type", "checkbox");
        builder.AddAttribute(2, "class", cssClass);
        // With null the attribute is not added at all; a false bool attribute is omitted by
        // Blazor, so only true disables the box.
        if (disabled.HasValue)
        {
            builder.AddAttribute(3, "disabled", disabled.Value);
        }
        builder.AddAttribute(4, "checked", BindConverter.FormatValue(value));
        builder.AddAttribute(5, "onchange", EventCallback.Factory.CreateBinder(this, setter, value));
        builder.SetUpdatesAttributeName("checked");
        builder.CloseElement();
        builder.CloseRegion();
    }

    /// <summary>
    /// Method asynchronous pemicu pembukaan jendela layar otorisasi modal hak akses operasional peran sistem pengguna.
    /// </summary>
    /// <param name="roleId">Identitas nomor indeks kunci utama role sistem pengguna target operasi pemetaan.</param>
    /// <param name="roleName">Nama deskriptif role identitas sistem pengguna untuk judul informasi layar modal.</param>
    public async Task Show(int roleId, string roleName)
    {
        // The role id and name are stored first, so both the title and any blank rows built later
        // use the new role; resetting the list drops rows left from a previously shown role.
        targetRoleId = roleId;
        TargetRoleName = roleName;
        matrixStateList = null;
        // Show is a public method and not an event handler of this component, so it must ask for
        // re-renders itself, here to show the new title and the spinner.
        StateHasChanged();

        var menuTree = await MenuService.GetHierarchicalMenusAsync();

        // The menus and then the saved rows are fetched one after the other; any exception from
        // either call leaves the list null and the modal closed.
        List<RoleMenuModels> savedData = await RoleMenuService.GetRoleMenusByRoleIdAsync(roleId);

        // FlattenMenuTree adds to matrixStateList with the null-forgiving operator, so the list
        // must exist before the call.
        matrixStateList = new List<MenuMatrixWrapper>();

        FlattenMenuTree(menuTree, 0, savedData);

        // The modal is opened only after the rows are built; the final StateHasChanged renders
        // them.
        await JS.InvokeVoidAsync("manageModal", "#matrixModal", "show");
        StateHasChanged();
    }

    /// <summary>
    /// Method helper rekursif transformasi flat map dekomposisi node percabangan induk-anak struktur pohon komponen grid antarmuka.
    /// </summary>
    private void FlattenMenuTree(List<MenuModels>? menus, int level, List<RoleMenuModels> savedData)
    {
        // A null list, for example a leaf's Children, simply ends this branch of the recursion.
        if (menus == null) return;

        foreach (var m in menus)
        {
            // A saved row is reused by MenuId, taking the first match if there are duplicates;
            // otherwise a new model is created with only MenuId and RoleId set. Either way the
            // wrapper holds this same object, so checkbox edits change what SaveMapping later
            // sends.
            var savedRow = savedData.FirstOrDefault(x => x.MenuId == m.MenuId) ?? new RoleMenuModels
            {
                MenuId = m.MenuId,
                RoleId = targetRoleId
            };

            // The parent is added before its children are visited, so a tree A(A1, A2), B is
            // listed as A, A1, A2, B with indent levels 0, 1, 1, 0.
            matrixStateList!.Add(new MenuMatrixWrapper
            {
                MenuId = m.MenuId,
                MenuName = m.MenuName,
                MenuIcon = m.MenuIcon ?? "fas fa-link",
                IndentLevel = level,
                RowData = savedRow
            });

            if (m.Children != null && m.Children.Any())
            {
                FlattenMenuTree(m.Children, level + 1, savedData);
            }
        }
    }

    /// <summary>
    /// Event reaktif proteksi depedensi integritas logika operasional kontrol input hak akses matriks wrapper modal.
    /// </summary>
    private void OnViewPermissionChanged(MenuMatrixWrapper state)
    {
        // Only unchecking View clears the other flags; checking View again does not bring back
        // their earlier values.
        if (!state.RowData.View)
        {
            state.RowData.Create = state.RowData.Update = state.RowData.Delete = state.RowData.Approve =
            state.RowData.Reject = state.RowData.Import = state.RowData.Export = state.RowData.Print =
            state.RowData.Download = state.RowData.Upload = false;
        }
    }

    /// <summary>
    /// Method pengiriman operasional kompilasi bacth batch allocation data persistensi modal grid hak akses otorisasi peran pengguna.
    /// </summary>
    private async Task SaveMapping()
    {
        // Every row is sent, including rows the user never touched and rows with all flags false,
        // so the service receives the whole matrix for the role.
        var compiledList = matrixStateList!.Select(x => x.RowData).ToList();
        var result = await RoleMenuService.SaveRoleMenuMatrixAsync(targetRoleId, compiledList);

        if (result.IsSuccess)
        {
            // On success the modal is hidden, and 250 ms later a popup with the service message
            // appears that closes after 1500 ms without a confirm button.
            await JS.InvokeVoidAsync("manageModal", "#matrixModal", "hide");
            await Task.Delay(250);
            await JS.InvokeVoidAsync("Swal.fire", new
            {
                icon = "success",
                title = "Berhasil!",
                text = result.Message,
                showConfirmButton = false,
                timer = 1500
            });
        }
        else
        {
            // On failure the modal stays open with the user's edits intact, and the error popup
            // shows the service message.
            await JS.InvokeVoidAsync("Swal.fire", new
            {
                icon = "error",
                title = "Error Operations!",
                text = result.Message
            });
        }
    }

    /// <summary>
    /// Struktur pembungkus matriks flat state presentasi operasional baris antarmuka modal hak akses.
    /// </summary>
    public class MenuMatrixWrapper
    {
        public int MenuId { get; set; }
        public string MenuName { get; set; } = string.Empty;
        public string MenuIcon { get; set; } = string.Empty;
        public int IndentLevel { get; set; }
        public RoleMenuModels RowData { get; set; } = new RoleMenuModels();

        /// <summary>
        /// Pengontrol sinkronisasi seleksi logika konjungsi seluruh atribut kolom hak akses pada state satu baris menu.
        /// </summary>
        public bool IsAllChecked
        {
            // True only when all eleven flags are true; for example, a row with every flag set
            // except Upload reads false.
            get => RowData.View && RowData.Create && RowData.Update && RowData.Delete &&
                   RowData.Approve && RowData.Reject && RowData.Import &&
                   RowData.Export && RowData.Print && RowData.Download && RowData.Upload;
            // Setting the value also sets View, so checking the row enables and ticks every cell,
            // and unchecking it clears them all.
            set
            {
                RowData.View = value;
                RowData.Create = value;
                RowData.Update = value;
                RowData.Delete = value;
                RowData.Approve = value;
                RowData.Reject = value;
                RowData.Import = value;
                RowData.Export = value;
                RowData.Print = value;
                RowData.Download = value;
                RowData.Upload = value;
            }
        }
    }
}
