/*
 * Code-behind for a menu setup page that lists menus, pages through them, and creates, edits and
 * deletes them through MenuService. LoadDataAsync fetches the menu tree and a flat list, clears
 * the selection, and calls ApplyFilter. ApplyFilter searches and sorts the top-level entries into
 * filteredMenus, then cuts the current page into paginatedMenus. Modal opens and Swal dialogs go
 * through JavaScript interop. After every successful save or delete, the page reloads its data and
 * calls MenuState.NotifyStateChanged.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using CreditLife.Models.Setup.Application;
using CreditLife.Services.Setup.Application;
using System.Linq;

namespace CreditLife.Components.Pages.Setup.Application
{
    public partial class Menu
    {
        [Inject] private IJSRuntime JS { get; set; } = default!;
        [Inject] private MenuStateServices MenuState { get; set; } = default!;
        [Inject] private MenuServices MenuService { get; set; } = default!;

        /// <summary>
        /// Entries whose Children hold their submenus. Search, sort and paging work only on these
        /// entries, not on the children.
        /// </summary>
        private List<MenuModels>? allMenus;
        private List<MenuModels>? allMenusFlat;
        private MenuModels currentMenu = new();
        private bool isEditMode = false;

        private string searchString = string.Empty;
        private int currentPage = 1;
        private int pageSize = 3;
        private int totalPages = 1;
        private string sortField = "DisplayOrder";
        private string sortDirection = "asc";
        private string modalTitle = "Create Menu";

        /// <summary>
        /// The selection holds submenu ids as well as top-level ids when select-all is used. It is
        /// cleared on reload, on a new search or sort, and on a page change.
        /// </summary>
        private List<int> selectedMenuIds = new(); // store Menu_Id's

        private List<MenuModels>? filteredMenus;
        private List<MenuModels>? paginatedMenus;

        /// <summary>
        /// Only the top-level items of the current page are checked. An empty or null page gives
        /// false, so the header box is unchecked.
        /// </summary>
        private bool isAllSelected => paginatedMenus != null && paginatedMenus.Any() && paginatedMenus.All(m => selectedMenuIds.Contains(m.MenuId));


        protected override async Task OnInitializedAsync()
        {
            await LoadDataAsync();
        }

        private async Task LoadDataAsync()
        {
            // The two fetches run one after the other. The selection is cleared before filtering,
            // so ids of deleted menus do not linger. currentPage is kept and ApplyFilter clamps
            // it.
            allMenus = await MenuService.GetDynamicMenuTreeAsync();
            allMenusFlat = await MenuService.GetAllMenusAsync(); // Loaded flat list for dropdown parent references
            selectedMenuIds.Clear();
            ApplyFilter();
        }

        // ==========================================
        // MODAL OPERATIONS
        // ==========================================
        private async Task OpenCreateRootModal()
        {
            isEditMode = false;
            modalTitle = "Create Main Menu (Root)";
            // A null ParentMenuId marks the new menu as a root. IsActive and IsVisible start as
            // true.
            currentMenu = new MenuModels
            {
                IsActive = true,
                IsVisible = true,
                DisplayOrder = 0,
                ParentMenuId = null
            };
            await JS.InvokeVoidAsync("manageModal", "#menuFormModal", "show");
        }

        private async Task OpenAddSubMenuModal(MenuModels parentMenu)
        {
            isEditMode = false;
            modalTitle = $"Tambah Sub Menu untuk: {parentMenu.MenuName}";
            currentMenu = new MenuModels
            {
                IsActive = true,
                IsVisible = true,
                DisplayOrder = 0,
                ParentMenuId = parentMenu.MenuId // Automatically assign Parent
            };
            await JS.InvokeVoidAsync("manageModal", "#menuFormModal", "show");
        }

        private async Task OpenEditModal(MenuModels menu)
        {
            isEditMode = true;
            modalTitle = $"Update Menu: {menu.MenuName}";
            // Field-by-field copy, so form edits do not change the listed item before saving;
            // Children is not copied.
            currentMenu = new MenuModels
            {
                MenuId = menu.MenuId,
                MenuCode = menu.MenuCode,
                MenuName = menu.MenuName,
                MenuDescription = menu.MenuDescription,
                ParentMenuId = menu.ParentMenuId,
                MenuUrl = menu.MenuUrl,
                MenuIcon = menu.MenuIcon,
                DisplayOrder = menu.DisplayOrder,
                IsVisible = menu.IsVisible,
                IsActive = menu.IsActive,
                CreatedAt = menu.CreatedAt
            };
            await JS.InvokeVoidAsync("manageModal", "#menuFormModal", "show");
        }

        private async Task SaveMenu()
        {
            await JS.InvokeVoidAsync("console.log", "testiong");
            bool success;
            // isEditMode, set by whichever modal opened last, chooses update or create.
            if (isEditMode)
            {
                success = await MenuService.UpdateMenuAsync(currentMenu);
            }
            else
            {
                success = await MenuService.CreateMenuAsync(currentMenu);
            }

            // When saving fails, the modal stays open and no message is shown.
            if (success)
            {
                await JS.InvokeVoidAsync("manageModal", "#menuFormModal", "hide");
                await LoadDataAsync();
                await JS.InvokeVoidAsync("Swal.fire", new { icon = "success", title = "Saved Successfully!", showConfirmButton = false, timer = 1500 });
                MenuState.NotifyStateChanged(); // Trigger menu reload globally!
            }
        }

        // ==========================================
        // FILTER, SORT & PAGINATION
        // ==========================================
        private void ApplyFilterAndResetPage()
        {
            currentPage = 1;
            selectedMenuIds.Clear(); // Clear checkboxes on search
            ApplyFilter();
        }

        private void HandleSelectionChanged(int menuId)
        {
            // A new list replaces the old one instead of being changed in place. Anything still
            // holding the old reference sees no change. Clicking the same id twice adds it and
            // then removes it.
            var newSelectedMenus = new List<int>(selectedMenuIds);

            if (newSelectedMenus.Contains(menuId))
            {
                newSelectedMenus.Remove(menuId);
            }
            else
            {
                newSelectedMenus.Add(menuId);
            }

            selectedMenuIds = newSelectedMenus;
        }

        private void ToggleSelectAll(ChangeEventArgs e)
        {
            if (paginatedMenus == null) return;

            // A value that is not a bool counts as unchecked.
            bool isChecked = e.Value is bool b && b;
            var newSelectedMenus = new List<int>(selectedMenuIds);

            var allIds = new List<int>();
            foreach (var menu in paginatedMenus)
            {
                // Each item on the page adds its whole subtree, so checking the header box also
                // selects every nested submenu.
                allIds.AddRange(GetIdsRecursively(menu));
            }

            if (isChecked)
            {
                foreach (var id in allIds)
                {
                    // This guard prevents duplicates, so the later Remove calls take each id out
                    // fully.
                    if (!newSelectedMenus.Contains(id))
                    {
                        newSelectedMenus.Add(id);
                    }
                }
            }
            else
            {
                foreach (var id in allIds)
                {
                    newSelectedMenus.Remove(id);
                }
            }

            selectedMenuIds = newSelectedMenus;
        }

        private List<int> GetIdsRecursively(MenuModels menu)
        {
            // Ids come out depth-first with the parent before its children. For example, root 1
            // with children 2 (which has child 4) and 3 gives [1, 2, 4, 3].
            var ids = new List<int> { menu.MenuId };
            if (menu.Children != null && menu.Children.Any())
            {
                foreach (var child in menu.Children)
                {
                    ids.AddRange(GetIdsRecursively(child));
                }
            }
            return ids;
        }

        private async Task ConfirmDelete(int menuId, string menuName)
        {
            // The dialog result is bound into SwalResult from the JSON the JS call returns. Only
            // IsConfirmed is read.
            var result = await JS.InvokeAsync<SwalResult>("Swal.fire", new
            {
                title = "Konfirmasi Hapus",
                text = $"Apakah Anda yakin ingin menghapus menu '{menuName}'?",
                icon = "warning",
                showCancelButton = true,
                confirmButtonText = "Ya, Hapus",
                cancelButtonText = "Batal"
            });

            if (result.IsConfirmed)
            {
                var isSuccess = await MenuService.DeleteMenuAsync(menuId);
                // When the delete fails, the list is not reloaded and nothing is shown.
                if (isSuccess)
                {
                    await LoadDataAsync();
                    await JS.InvokeVoidAsync("Swal.fire", new { icon = "success", title = "Deleted!", text = $"Menu '{menuName}' telah dihapus.", showConfirmButton = false, timer = 1500 });
                    MenuState.NotifyStateChanged(); // Trigger menu reload globally!
                }
            }
        }

        private async Task ConfirmBulkDelete()
        {
            var result = await JS.InvokeAsync<SwalResult>("Swal.fire", new
            {
                title = $"Hapus Menu Terpilih?",
                text = $"Menghapus {selectedMenuIds.Count} menu?",
                icon = "warning",
                showCancelButton = true,
                cancelButtonColor = "#ef4444",
                cancelButtonText = "Batal",
                confirmButtonText = "Ya, Hapus Semua"
            });

            if (result.IsConfirmed)
            {
                // Deletes run one at a time in selection order; the selection and reload happen
                // even if some deletes fail, and the failures are counted and shown.
                int failed = 0;
                foreach(var id in selectedMenuIds){
                    if (!await MenuService.DeleteMenuAsync(id)) failed++;
                }
                // Cleared only after the loop, because the loop is still enumerating
                // selectedMenuIds.
                selectedMenuIds = new();
                await LoadDataAsync();
                if (failed == 0)
                    await JS.InvokeVoidAsync("Swal.fire", new { icon = "success", title = "Deleted!", showConfirmButton = false, timer = 1500 });
                else
                    await JS.InvokeVoidAsync("Swal.fire", new { icon = "error", title = "Gagal", text = $"{failed} menu gagal dihapus." });
                MenuState.NotifyStateChanged(); // Trigger menu reload globally!
            }
        }

        private void ApplyFilter()
        {
            if (allMenus == null) return;

            // AsQueryable over an in-memory list, so the filter and sort below run as ordinary
            // LINQ over objects.
            var queryable = allMenus.AsQueryable();

            if (!string.IsNullOrWhiteSpace(searchString))
            {
                // The match ignores case and applies to either the name or the code.
                queryable = queryable.Where(m =>
                    m.MenuName.Contains(searchString, StringComparison.OrdinalIgnoreCase) ||
                    m.MenuCode.Contains(searchString, StringComparison.OrdinalIgnoreCase));
            }

            // Any sort field that is not mapped falls back to DisplayOrder. Sorting happens only
            // when MenuModels exposes that property.
            var propInfo = typeof(MenuModels).GetProperty(GetModelPropertyName(sortField));
            if (propInfo != null)
            {
                // Values are read by reflection for each item. Any value other than "asc" sorts in
                // descending order.
                queryable = sortDirection == "asc"
                    ? queryable.OrderBy(m => propInfo.GetValue(m, null))
                    : queryable.OrderByDescending(m => propInfo.GetValue(m, null));
            }

            filteredMenus = queryable.ToList();

            // For example, 7 matches with pageSize 3 give ceil(7 / 3.0) = 3 pages. Zero matches
            // give 0, which is raised to 1, so paging always has at least one page.
            totalPages = (int)Math.Ceiling(filteredMenus.Count / (double)pageSize);
            if (totalPages == 0) totalPages = 1;
            // A reload with fewer roots (after a delete) keeps the page within the new count.
            if (currentPage > totalPages) currentPage = totalPages;

            UpdatePaginatedList();
        }

        private string GetModelPropertyName(string field) => field switch
        {
            "MenuName" => "MenuName",
            "DisplayOrder" => "DisplayOrder",
            _ => "DisplayOrder"
        };

        private void UpdatePaginatedList()
        {
            if (filteredMenus == null) return;

            // With currentPage 3 and pageSize 3, this skips 6 and takes up to 3. For 7 matches,
            // that leaves only the seventh.
            paginatedMenus = filteredMenus
                .Skip((currentPage - 1) * pageSize)
                .Take(pageSize)
                .ToList();
        }

        private void SortBy(string field)
        {
            // Clicking the same column again flips the direction. A new column starts ascending.
            // In both cases the page goes back to 1 and the selection is cleared.
            if (sortField == field)
            {
                sortDirection = sortDirection == "asc" ? "desc" : "asc";
            }
            else
            {
                sortField = field;
                sortDirection = "asc";
            }
            ApplyFilterAndResetPage();
        }

        private void ChangePage(int targetPage)
        {
            // Targets outside 1..totalPages are ignored, so the selection and the page stay as
            // they are.
            if (targetPage < 1 || targetPage > totalPages) return;
            currentPage = targetPage;
            // Clearing here keeps the selection tied to the visible page, which matches the header
            // box that checks only this page.
            selectedMenuIds.Clear();
            UpdatePaginatedList();
        }

        /// <summary>
        /// Holds the dialog result. Value is declared but never read in this class.
        /// </summary>
        public class SwalResult
        {
            public bool Value { get; set; }
            public bool IsConfirmed { get; set; }
        }
    }
}
