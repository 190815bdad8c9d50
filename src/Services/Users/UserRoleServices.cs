/*
 * Reads and replaces the role assignments of a single user, creating a fresh database context for
 * each call. GetRolesByUserIdAsync returns only the rows marked active. SaveUserRolesAsync deletes
 * every existing row for the user and inserts the supplied list inside one transaction, stamping
 * audit fields with the current user. Save failures are returned as a (false, message) tuple
 * rather than thrown.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CreditLife.Data;
using CreditLife.Services.Auth;
using CreditLife.Models.Users;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace CreditLife.Services.Users
{
    public class UserRoleServices
    {
        private readonly IDbContextFactory<AppDbContext> _dbContextFactory;
        private readonly ILogger<UserRoleServices> _logger;
        private readonly CurrentUserService _currentUserService;

        public UserRoleServices(IDbContextFactory<AppDbContext> dbContextFactory, ILogger<UserRoleServices> logger, CurrentUserService currentUserService)
        {
            _dbContextFactory = dbContextFactory;
            _logger = logger;
            _currentUserService = currentUserService;
        }

        /// <summary>
        /// Mengambil daftar list Role aktif yang dimiliki oleh User ID tertentu.
        /// </summary>
        public async Task<List<UserRoleModels>> GetRolesByUserIdAsync(string userId)
        {
            _logger.LogInformation("Mengambil daftar role aktif untuk user ID: {UserId}", userId);
            
            // The context comes from the factory and is disposed when the method returns, so no
            // tracked entities outlive the call.
            using var context = await _dbContextFactory.CreateDbContextAsync();
            return await context.Set<UserRoleModels>()
                .Where(ur => ur.UserId == userId && ur.IsActive)
                .ToListAsync();
        }

        /// <summary>
        /// Menyimpan pembaharuan list role ke database (Menghapus seluruh role lama dan memasukkan data checklist baru untuk user ini secara transaksional).
        /// </summary>
        public async Task<(bool Success, string Message)> SaveUserRolesAsync(string userId, List<UserRoleModels> selectedRoles)
        {
            using var context = await _dbContextFactory.CreateDbContextAsync();
            using var transaction = await context.Database.BeginTransactionAsync();
            try
            {
                // 1. Hapus seluruh role lama milik User ID ini
                var existingRoles = await context.Set<UserRoleModels>()
                    .Where(ur => ur.UserId == userId)
                    .ToListAsync();
                    
                // Inactive rows are deleted too, so after a save the user holds only the roles
                // passed in.
                context.Set<UserRoleModels>().RemoveRange(existingRoles);

                // 2. Insert list role checklist baru
                if (selectedRoles != null && selectedRoles.Any())
                {
                    // If no current user id is available, the audit fields fall back to
                    // "system_user".
                    var performer = await _currentUserService.GetCurrentUserIdAsync() ?? "system_user";
                    // One local timestamp is taken before the loop, so every inserted row carries
                    // the same created and updated time.
                    var now = System.DateTime.Now;

                    foreach (var role in selectedRoles)
                    {
                        // The caller's objects are modified in place; whatever UserId, IsActive or
                        // audit values they carried are overwritten.
                        role.UserId = userId;
                        role.IsActive = true;
                        role.CreatedAt = now;
                        role.CreatedBy = performer;
                        role.UpdatedAt = now;
                        role.UpdatedBy = performer;

                        context.Set<UserRoleModels>().Add(role);
                    }
                }

                // The deletes and inserts go out in this single SaveChanges. A null or empty list
                // therefore leaves the user with no roles.
                await context.SaveChangesAsync();
                await transaction.CommitAsync();

                _logger.LogInformation("Otoritas hak akses role untuk user ID '{UserId}' berhasil diperbarui.", userId);
                return (true, "Otoritas hak akses role user berhasil diperbarui.");
            }
            catch (System.Exception ex)
            {
                // Rolling back undoes any partial deletes or inserts, and the exception message is
                // passed back to the caller.
                await transaction.RollbackAsync();
                _logger.LogError(ex, "Gagal memperbarui konfigurasi role untuk user ID '{UserId}': {Message}", userId, ex.Message);
                return (false, $"Gagal memperbarui konfigurasi role: {ex.Message}");
            }
        }
    }
}
