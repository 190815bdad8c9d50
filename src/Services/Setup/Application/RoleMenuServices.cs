/*
 * Reads and saves the per-role menu permission matrix, and works out the rights the signed-in user
 * holds on a page. Each public method opens its own short-lived database context from the factory,
 * so the service keeps no entity state between calls. The current user id comes from the
 * NameIdentifier claim of the authentication state. Saving falls back to a fixed name when that
 * claim is absent, while the permission lookup returns null. Saving compares the submitted matrix
 * with the stored rows inside one transaction, and the lookup merges the rows from all of the
 * user's roles into one result.
 */
using CreditLife.Data;
using CreditLife.Models.Setup.Application;
using CreditLife.Models.Users;
using CreditLife.Services.Auth;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace CreditLife.Services.Setup.Application
{
    public class RoleMenuServices
    {
        private readonly IDbContextFactory<AppDbContext> _dbContextFactory;
        private readonly ILogger<RoleMenuServices> _logger;
        private readonly CustomAuthenticationStateProvider _authProvider;

        public RoleMenuServices(
            IDbContextFactory<AppDbContext> dbContextFactory,
            ILogger<RoleMenuServices> logger,
            CustomAuthenticationStateProvider authProvider)
        {
            _dbContextFactory = dbContextFactory;
            _logger = logger;
            _authProvider = authProvider;
        }

        /// <summary>
        /// Returns null when the authentication state has no NameIdentifier claim, for example for
        /// an anonymous user, and leaves each caller to decide how to treat that.
        /// </summary>
        private async Task<string?> GetCurrentUserIdAsync()
        {
            var authState = await _authProvider.GetAuthenticationStateAsync();
            return authState.User.FindFirst(System.Security.Claims.ClaimTypes.NameIdentifier)?.Value;
        }

        /// <summary>
        /// Only active rows are returned, so a role with no active rows gives an empty list, not
        /// null.
        /// </summary>
        public async Task<List<RoleMenuModels>> GetRoleMenusByRoleIdAsync(int roleId)
        {
            _logger.LogInformation("Mengambil data role menu matrix untuk Role ID: {RoleId}", roleId);

            using var context = await _dbContextFactory.CreateDbContextAsync();
            var roleMenus = await context.Set<RoleMenuModels>()
                .Where(rm => rm.RoleId == roleId && rm.IsActive)
                .ToListAsync();

            return roleMenus;
        }

        /// <summary>
        /// Menus missing from matrixPermissions are left as they are; only submitted items are
        /// inserted, updated or removed. Failures come back as a false flag with a message instead
        /// of an exception.
        /// </summary>
        public async Task<(bool IsSuccess, string Message)> SaveRoleMenuMatrixAsync(int roleId, List<RoleMenuModels> matrixPermissions)
        {
            using var context = await _dbContextFactory.CreateDbContextAsync();
            using var transaction = await context.Database.BeginTransactionAsync();
            try
            {
                // Ambil data exist
                var existingMenus = await context.Set<RoleMenuModels>()
                    .Where(rm => rm.RoleId == roleId)
                    .ToListAsync();

                // This name is stamped on created and updated rows; a missing claim falls back to
                // the fixed name rather than failing the save.
                string user = await GetCurrentUserIdAsync() ?? "system_user";
                // One timestamp is taken up front so every row touched in this save gets the same
                // value, in server local time.
                DateTime now = DateTime.Now;

                foreach (var item in matrixPermissions)
                {
                    // The rows searched here were loaded without an IsActive filter, so an
                    // inactive row for the menu is reused and reactivated rather than added again.
                    var existingRm = existingMenus.FirstOrDefault(rm => rm.MenuId == item.MenuId);
                    
                    // Hitung apakah ada permission yang true
                    bool hasAnyPermission = item.View || item.Create || item.Update || item.Delete || 
                                           item.Approve || item.Reject || item.Import || item.Export || 
                                           item.Print || item.Download || item.Upload;

                    // Four cases: an existing row with any right is updated, an existing row with
                    // no rights is removed, a new item with rights is added, and a new item with
                    // no rights is ignored.
                    if (existingRm != null)
                    {
                        if (hasAnyPermission)
                        {
                            // Update existing
                            existingRm.View = item.View;
                            existingRm.Create = item.Create;
                            existingRm.Update = item.Update;
                            existingRm.Delete = item.Delete;
                            existingRm.Approve = item.Approve;
                            existingRm.Reject = item.Reject;
                            existingRm.Import = item.Import;
                            existingRm.Export = item.Export;
                            existingRm.Print = item.Print;
                            existingRm.Download = item.Download;
                            existingRm.Upload = item.Upload;
                            // Reactivating here makes a previously inactive row show up again in
                            // GetRoleMenusByRoleIdAsync.
                            existingRm.IsActive = true;
                            existingRm.UpdatedAt = now;
                            existingRm.UpdatedBy = user;
                        }
                        else
                        {
                            // Hapus jika seluruh permission false
                            context.Set<RoleMenuModels>().Remove(existingRm);
                        }
                    }
                    else if (hasAnyPermission)
                    {
                        // The submitted object itself is tracked and inserted, so its RoleId is
                        // overwritten with the roleId argument, whatever the caller set.
                        item.RoleId = roleId;
                        item.IsActive = true;
                        item.CreatedAt = now;
                        item.CreatedBy = user;
                        item.UpdatedAt = now;
                        item.UpdatedBy = user;
                        context.Set<RoleMenuModels>().Add(item);
                    }
                }

                // A single SaveChanges writes all adds, updates and removes, and the commit after
                // it makes them visible together.
                await context.SaveChangesAsync();
                await transaction.CommitAsync();
                _logger.LogInformation("Matriks hak akses kewenangan menu untuk Role ID '{RoleId}' berhasil diperbarui.", roleId);
                return (true, "Matriks hak akses kewenangan menu berhasil diperbarui.");
            }
            catch (Exception ex)
            {
                // Any failure, including one inside SaveChanges, rolls back so none of the matrix
                // changes persist; the exception message is passed back in the result.
                await transaction.RollbackAsync();
                _logger.LogError(ex, "Gagal menyimpan konfigurasi matriks role menu untuk Role ID '{RoleId}': {Message}", roleId, ex.Message);
                return (false, "Gagal menyimpan konfigurasi: " + ex.Message);
            }
        }

        /// <summary>
        /// Returns null when there is no user, the URL is unknown, none of the user's roles has an
        /// active row, or any error occurs, so null alone does not say which case happened.
        /// </summary>
        public async Task<RoleMenuModels?> GetMenuPermissionsByUrlAsync(string currentUrl)
        {
            try
            {
                var userId = await GetCurrentUserIdAsync();
                if (userId == null)
                {
                    _logger.LogWarning("Gagal memeriksa hak akses: User tidak terautentikasi.");
                    return null;
                }

                using var context = await _dbContextFactory.CreateDbContextAsync();

                // The URL is compared for equality, so a path with a query string does not match.
                // Menu URLs are stored without the leading "/" the pages pass, so it is dropped.
                var menu = await context.Set<MenuModels>().AsNoTracking().FirstOrDefaultAsync(m => m.MenuUrl == currentUrl.TrimStart('/'));

                if (menu == null)
                {
                    _logger.LogWarning("Menu dengan URL '{Url}' tidak ditemukan di database.", currentUrl);
                    return null;
                }

                // Cek permission berbasis Role & Menu
                var permissions = await context.RoleMenus.AsNoTracking()
                    .Join(context.UserRoles,
                        rm => rm.RoleId,
                        ur => ur.RoleId,
                        (rm, ur) => new { rm, ur })
                    .Where(x => x.ur.UserId == userId && x.rm.MenuId == menu.MenuId && x.rm.IsActive)
                    .Select(x => x.rm)
                    .ToListAsync();

                // A menu granted through several of the user's roles gets every right any of
                // those roles gives.
                var permission = permissions.FirstOrDefault();
                // Example: role A grants View and Create and role B grants View and Export, so the
                // first row ends with View, Create and Export. The rows are untracked, so this
                // merge is never saved. Fields other than the rights, such as RoleId, come from
                // whichever row the query returned first.
                foreach (var rm in permissions.Skip(1))
                {
                    permission!.View |= rm.View; permission.Create |= rm.Create; permission.Update |= rm.Update; permission.Delete |= rm.Delete;
                    permission.Approve |= rm.Approve; permission.Reject |= rm.Reject; permission.Import |= rm.Import; permission.Export |= rm.Export;
                    permission.Print |= rm.Print; permission.Download |= rm.Download; permission.Upload |= rm.Upload;
                }

                // Null here means no rows matched at all; the warning is only logged, and the null
                // is still returned below.
                if (permission == null)
                {
                    _logger.LogWarning("Hak akses tidak ditemukan atau user '{UserId}' tidak memiliki role aktif untuk menu '{Url}'.", userId, currentUrl);
                }

                return permission;
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, giving the same null a caller sees when access
                // is denied.
                _logger.LogError(ex, "Terjadi kesalahan saat mengecek hak akses untuk URL '{Url}': {Message}", currentUrl, ex.Message);
                return null;
            }
        }
    }
}
