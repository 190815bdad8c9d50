/*
 * Serves navigation menus and menu records from the database, with each public method opening and
 * disposing its own context from the factory. GetDynamicMenuTreeAsync reads the signed-in user
 * from the authentication provider, loads the active menus reachable through that user's active
 * roles, and nests them in memory. GetHierarchicalMenusAsync builds a similar tree from every
 * active menu, without regard to roles. The create, update and delete methods stamp audit fields
 * with the shared currentUser value. They report success as whether SaveChanges wrote any row, and
 * delete moves a menu's direct children to the top level before removing it.
 */
using System.Security.Claims;
using CreditLife.Data;
using CreditLife.Models.Setup.Application;
using CreditLife.Services.Auth;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace CreditLife.Services.Setup.Application
{
    public class MenuServices
    {
        /// <summary>
        /// Each method creates its own context from this factory and disposes it when the method
        /// ends, so no tracked entities carry over between calls.
        /// </summary>
        private readonly IDbContextFactory<AppDbContext> _dbContextFactory;
        private readonly CustomAuthenticationStateProvider _authProvider;
        private readonly ILogger<MenuServices> _logger;

        /// <summary>
        /// Written into CreatedBy and UpdatedBy by the create, update and delete methods; it stays
        /// "system" unless a caller assigns it.
        /// </summary>
        public string currentUser = "system";

        public MenuServices(
            IDbContextFactory<AppDbContext> dbContextFactory,
            CustomAuthenticationStateProvider authProvider,
            ILogger<MenuServices> logger)
        {
            _dbContextFactory = dbContextFactory;
            _authProvider = authProvider;
            _logger = logger;
        }

        private Task<AuthenticationState> AuthStateTask { get; set; }

        /// <summary>
        /// Returns only the top-level menus, each with its descendants nested in Children; the list
        /// is empty when the user has no name-identifier claim.
        /// </summary>
        public async Task<List<MenuModels>> GetDynamicMenuTreeAsync()
        {

            var authState = await _authProvider.GetAuthenticationStateAsync();
            var user = authState.User;

            // ── Log identitas user + claims groups/role yang dikirim Okta ──────
            var username = user.FindFirst(ClaimTypes.Name)?.Value ?? "anonymous";

            _logger.LogInformation(
                "[MenuService] User={User} | Authenticated={Auth}",
                username, user.Identity?.IsAuthenticated);

            // Only claims typed "groups" or "role" are logged, one entry each; they do not affect
            // the query, which checks roles through the database tables instead.
            foreach (var claim in user.Claims.Where(c => c.Type == "groups" || c.Type == "role"))
            {
                _logger.LogInformation(
                    "[MenuService] Claim → Type={Type} | Value={Value} | Issuer={Issuer}",
                    claim.Type, claim.Value, claim.Issuer);
            }

            // The user id claim, without the "anonymous" default, so a visitor gets no menus.
            var userId = user.FindFirst(ClaimTypes.NameIdentifier)?.Value;

            // An empty list rather than null, so callers can iterate the result without a null
            // check.
            if (string.IsNullOrEmpty(userId))
                return new List<MenuModels>();

            using var context = _dbContextFactory.CreateDbContext();

            // 👇 1. Query sekali jalan untuk tarik seluruh data menu yang aktif berdasarkan role user

var menuRows = await (

    from m in context.Menus

    // Inner join (akses langsung) ke role_menus
    join rm in context.RoleMenus on m.MenuId equals rm.MenuId

    // Inner join to user_roles to verify user has this role
    join ur in context.UserRoles on rm.RoleId equals ur.RoleId

    // Join ke tabel roles untuk verifikasi role user
    join r in context.Roles on rm.RoleId equals r.RoleId

    where m.IsActive
          && ur.UserId == userId
          && r.IsActive

    orderby m.ParentMenuId, m.DisplayOrder

    select new
    {
        // One row per menu and role pairing; a menu reached through several of the user's roles
        // is taken once (Distinct below).
        m.MenuId,
        m.MenuCode,
        m.MenuName,
        m.MenuUrl,
        m.MenuIcon,
        m.ParentMenuId,
        m.DisplayOrder,
        m.IsActive,
        m.IsVisible
    }
).ToListAsync();

            // Anonymous-type instances compare by value, so Distinct merges identical rows: menu
            // 10 reached through roles 1 and 2 comes back as two equal rows and becomes one model.
            // Each model gets a fresh, empty Children list for the recursion to fill.
            var allMenus = menuRows
                .Distinct()
                .Select(m => new MenuModels
                {
                    MenuId = m.MenuId,
                    MenuCode = m.MenuCode,
                    MenuName = m.MenuName,
                    MenuUrl = m.MenuUrl,
                    MenuIcon = m.MenuIcon,
                    ParentMenuId = m.ParentMenuId,
                    DisplayOrder = m.DisplayOrder,
                    IsActive = m.IsActive,
                    IsVisible = m.IsVisible,
                    Children = new List<MenuModels>()
                })
                .ToList();

            // 👇 2. Filter di memori: ambil menu root, yaitu yang tidak punya parent atau parent-nya tidak ada di daftar menu user
            var rootMenus = allMenus
                .Where(m => !m.ParentMenuId.HasValue || !allMenus.Any(p => p.MenuId == m.ParentMenuId))
                .OrderBy(m => m.DisplayOrder)
                .ToList();

            // Groups child menus by their parent id. A root is a menu with no parent or with a
            // parent the user cannot reach. So menu 5 under unreachable menu 2 was taken as a
            // root, and its entry under key 2 is never read. Menus that form a parent cycle among
            // themselves have no root and are not returned.
            var lookup = allMenus
                .Where(m => m.ParentMenuId.HasValue)
                .ToLookup(m => m.ParentMenuId!.Value);

            // 👇 3. Panggil fungsi rekursif bantuan untuk narik anak-anaknya secara in-memory
            foreach (var rootMenu in rootMenus)
            {
                // Fills every level beneath each root; only nodes reached from a root are
                // attached.
                BuildChildrenRecursive(rootMenu, lookup);
            }

            return rootMenus;
        }

        /// <summary>
        /// Replaces the parent's Children with its lookup entries sorted by DisplayOrder, then
        /// descends into each child depth-first. A missing key yields an empty sequence, so leaves
        /// end with empty lists, and recursion depth equals tree depth.
        /// </summary>
        private void BuildChildrenRecursive(MenuModels parent, ILookup<int, MenuModels> lookup)
        {
            // Cari anak-anak dari parent saat ini
            parent.Children = lookup[parent.MenuId]
                                   .OrderBy(c => c.DisplayOrder)
                                   .ToList();

            foreach (var child in parent.Children)
            {
                // Panggil fungsi ini lagi secara rekursif untuk mengecek cucu (level 2, 3, dst)
                BuildChildrenRecursive(child, lookup);
            }
        }

        // ==========================================
        // 🟦 LOGIKA PENGOLAHAN ENTITAS MENU
        // ==========================================

        public async Task<List<MenuModels>> GetAllMenusAsync()
        {
            // Returns a flat list that includes inactive and hidden menus; Children is not built
            // here.
            _logger.LogInformation("Mengambil seluruh daftar menu master.");
            using var context = await _dbContextFactory.CreateDbContextAsync();

            var data = await context.Menus
                                    .OrderBy(m => m.DisplayOrder)
                                    .ToListAsync();
            return data;
        }

        public async Task<MenuModels?> GetMenuByIdAsync(int menuId)
        {
            _logger.LogInformation("Mencari menu berdasarkan Menu ID: {MenuId}", menuId);
            using var context = await _dbContextFactory.CreateDbContextAsync();

            // Null when no menu has this id.
            var menu = await context.Menus.FirstOrDefaultAsync(m => m.MenuId == menuId);
            return menu;
        }

        public async Task<bool> CreateMenuAsync(MenuModels menu)
        {
            using var context = await _dbContextFactory.CreateDbContextAsync();

            // Both the created and updated stamps get local server time and currentUser, so a new
            // row starts with matching audit pairs.
            menu.CreatedAt = DateTime.Now;
            menu.CreatedBy = currentUser;
            menu.UpdatedAt = DateTime.Now;
            menu.UpdatedBy = currentUser;

            context.Menus.Add(menu);
            // SaveChanges returns the number of rows written; one inserted menu gives 1 and
            // therefore true.
            int result = await context.SaveChangesAsync();

            if (result > 0)
            {
                _logger.LogInformation("Menu baru dengan nama '{MenuName}' berhasil ditambahkan.", menu?.MenuName);
            }
            else
            {
                _logger.LogWarning("Gagal menyimpan menu baru dengan nama '{MenuName}' ke database.", menu?.MenuName);
            }
            return result > 0;
        }

        public async Task<bool> UpdateMenuAsync(MenuModels menu)
        {
            using var context = await _dbContextFactory.CreateDbContextAsync();

            menu.UpdatedAt = DateTime.Now;
            menu.UpdatedBy = currentUser;

            // Attaches the incoming object, which must carry its MenuId key, as Modified, so every
            // mapped column is written from it.
            context.Entry(menu).State = EntityState.Modified;
            // These exclusions must come after the state is set, because setting Modified marks
            // every property. They keep the stored creation stamps whatever the incoming object
            // holds.
            context.Entry(menu).Property(x => x.CreatedAt).IsModified = false;
            context.Entry(menu).Property(x => x.CreatedBy).IsModified = false;

            int result = await context.SaveChangesAsync();
            if (result > 0)
            {
                _logger.LogInformation("Menu dengan ID '{MenuId}' berhasil diperbarui.", menu?.MenuId);
            }
            else
            {
                _logger.LogWarning("Gagal memperbarui menu dengan ID '{MenuId}'.", menu?.MenuId);
            }
            return result > 0;
        }

        public async Task<bool> DeleteMenuAsync(int menuId)
        {
            using var context = await _dbContextFactory.CreateDbContextAsync();

            var menu = await context.Menus.FirstOrDefaultAsync(m => m.MenuId == menuId);
            if (menu == null)
            {
                _logger.LogWarning("Gagal menghapus menu, data dengan ID '{MenuId}' tidak ditemukan.", menuId);
                return false;
            }

            // Naikkan semua anak dari menu yang akan dihapus ke level root menggunakan loop
            var children = await context.Menus
                                        .Where(m => m.ParentMenuId == menuId)
                                        .ToListAsync();

            // Only direct children are promoted; grandchildren keep their parent. Deleting menu 3
            // with children 7 and 8 makes 7 and 8 top-level, and items under 7 stay under 7.
            foreach (var child in children)
            {
                child.ParentMenuId = null; // Pindahkan jadi node root utama (Level 0)
                child.UpdatedAt = DateTime.Now;
                child.UpdatedBy = currentUser;
            }

            // The removal and the child updates go out in one SaveChanges call, so the count
            // covers both: menu 3 with two children gives 3.
            context.Menus.Remove(menu);
            int result = await context.SaveChangesAsync();

            if (result > 0)
            {
                _logger.LogInformation("Menu dengan ID '{MenuId}' berhasil dihapus secara permanen.", menuId);
            }
            else
            {
                _logger.LogWarning("Gagal menghapus menu dengan ID '{MenuId}' dari database.", menuId);
            }
            return result > 0;
        }

        // ==========================================
        // 🧱 SERVICE HIERARKI MENU (TREE STRUCTURING)
        // ==========================================
        public async Task<List<MenuModels>> GetHierarchicalMenusAsync()
        {
            _logger.LogInformation("Membangun struktur hierarki menu in-memory secara penuh.");
            using var context = await _dbContextFactory.CreateDbContextAsync();

            // Only active menus are loaded, already sorted, so roots are added in DisplayOrder
            // order.
            var allMenus = await context.Menus
                                        .Where(m => m.IsActive)
                                        .OrderBy(m => m.DisplayOrder)
                                        .ToListAsync();

            var menuDictionary = allMenus.ToDictionary(m => m.MenuId);
            var rootMenus = new List<MenuModels>();

            foreach (var menu in allMenus)
            {
                // Ensures every node has a list before any child is appended to it.
                if (menu.Children == null) menu.Children = new List<MenuModels>();

                if (!menu.ParentMenuId.HasValue)
                {
                    // Jika node tidak punya parent, langsung masukkan ke rootMenus
                    rootMenus.Add(menu);
                }
                else
                {
                    // When the parent is not in the dictionary (inactive or absent), the menu is
                    // neither a root nor a child, so it and everything beneath it are left out of
                    // the result.
                    if (menuDictionary.TryGetValue(menu.ParentMenuId.Value, out var parentMenu))
                    {
                        if (parentMenu.Children == null) parentMenu.Children = new List<MenuModels>();

                        // JANGAN DIBUANG. Tetap masukkan ke parent-nya supaya tetap muncul
                        parentMenu.Children.Add(menu);
                    }
                }
            }

            // Mengurutkan isi Children berdasarkan DisplayOrder
            foreach (var menu in allMenus)
            {
                if (menu.Children != null && menu.Children.Any())
                {
                    // OrderBy is stable, so siblings with equal DisplayOrder keep their load
                    // order.
                    menu.Children = menu.Children.OrderBy(c => c.DisplayOrder).ToList();
                }
            }

            _logger.LogInformation("Berhasil membangun struktur hierarki menu in-memory.");
            return rootMenus;
        }
    }
}
