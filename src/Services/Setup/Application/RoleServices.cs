/*
 * Maintains the master role table: listing all roles ordered by code, fetching one by id, creating
 * a role whose code is unused, updating its descriptive fields and deleting one. Unlike the
 * partner services, these methods have no try/catch, so database exceptions reach the caller;
 * expected failures come back as a (Success, Message) tuple, a null role or false. Each method
 * opens and disposes its own context from the factory. The create and update paths take the acting
 * user from CurrentUserService to stamp the row, while delete does not look up the user.
 */
using CreditLife.Data;
using CreditLife.Models.Setup.Application;
using CreditLife.Services.Auth;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace CreditLife.Services.Setup.Application
{
    public class RoleServices
    {
        private readonly IDbContextFactory<AppDbContext> _dbContextFactory;
        private readonly CurrentUserService _currentUserService;
        private readonly ILogger<RoleServices> _logger;

        public RoleServices(IDbContextFactory<AppDbContext> dbContextFactory, 
                            CurrentUserService currentUserService, 
                            ILogger<RoleServices> logger)
        {
            _dbContextFactory = dbContextFactory;
            _currentUserService = currentUserService;
            _logger = logger;
        }

        /// <summary>
        /// Returns every role, inactive ones included, sorted by RoleCode in the database query.
        /// </summary>
        public async Task<List<RoleModels>> GetAllRolesAsync()
        {
            _logger.LogInformation("Mengambil seluruh daftar master role.");
            using var context = await _dbContextFactory.CreateDbContextAsync();
            return await context.Roles
                .OrderBy(r => r.RoleCode)
                .ToListAsync();
        }

        /// <summary>
        /// Null when no role has this id; the not-found case gets no separate log entry.
        /// </summary>
        public async Task<RoleModels?> GetRoleByIdAsync(int roleId)
        {
            _logger.LogInformation("Mencari master role berdasarkan Role ID: {RoleId}", roleId);
            using var context = await _dbContextFactory.CreateDbContextAsync();
            return await context.Roles.FirstOrDefaultAsync(r => r.RoleId == roleId);
        }

        public async Task<(bool Success, string Message)> CreateRoleAsync(RoleModels role)
        {
            // A missing user yields the same message as a failed save, so only the log tells the
            // two apart.
            var userId = await _currentUserService.GetCurrentUserIdAsync();
            if (userId == null)
            {
                _logger.LogWarning("Gagal membuat role baru: User aktif tidak teridentifikasi.");
                return (false, "Gagal menyimpan data role ke database.");
            }

            using var context = await _dbContextFactory.CreateDbContextAsync();
            // Applying ToLower to both sides makes the check case-insensitive: with "ADM" stored,
            // a new code "adm" is rejected and the message shows it as "ADM".
            bool isCodeExist = await context.Roles.AnyAsync(r => r.RoleCode.ToLower() == role.RoleCode.ToLower());
            
            if (isCodeExist)
            {
                _logger.LogWarning("Gagal membuat role baru, kode '{RoleCode}' sudah terdaftar.", role.RoleCode);
                return (false, $"Kode Role '{role.RoleCode.ToUpper()}' sudah terdaftar di sistem!");
            }

            // CreatedAt and UpdatedAt come from two separate clock readings, so they can differ
            // slightly.
            role.CreatedAt = DateTime.Now;
            role.CreatedBy = userId;
            role.UpdatedAt = DateTime.Now;
            role.UpdatedBy = userId;

            context.Roles.Add(role);
            // SaveChangesAsync returns the number of rows written, so result > 0 means the insert
            // reached the database.
            int result = await context.SaveChangesAsync();
            
            if (result > 0)
            {
                _logger.LogInformation("Master role baru '{RoleCode}' berhasil ditambahkan oleh user '{UserId}'.", role.RoleCode, userId);
                return (true, "Data master role baru berhasil ditambahkan.");
            }
            
            _logger.LogWarning("Gagal menyimpan data role baru '{RoleCode}' ke database.", role.RoleCode);
            return (false, "Gagal menyimpan data role ke database.");
        }

        public async Task<(bool Success, string Message)> UpdateRoleAsync(RoleModels role)
        {
            var userId = await _currentUserService.GetCurrentUserIdAsync();
            if (userId == null)
            {
                _logger.LogWarning("Gagal memperbarui role: User aktif tidak teridentifikasi.");
                return (false, "Gagal menyimpan data role ke database.");
            }

            using var context = await _dbContextFactory.CreateDbContextAsync();
            // FindAsync by key; a missing role is reported with its own message, unlike the
            // missing-user case above.
            var existingRole = await context.Roles.FindAsync(role.RoleId);
            
            if (existingRole == null)
            {
                _logger.LogWarning("Gagal memperbarui, master role dengan ID '{RoleId}' tidak ditemukan.", role.RoleId);
                return (false, "Data master role tidak ditemukan.");
            }

            // RoleCode is not copied, so the code fixed at creation stays as stored and the
            // uniqueness check in CreateRoleAsync is not needed on this path.
            existingRole.RoleName = role.RoleName;
            existingRole.Description = role.Description;
            existingRole.IsActive = role.IsActive;
            
            // UpdatedAt always gets a new time, so the row is normally seen as modified even when
            // the other fields match, and result is then 1.
            existingRole.UpdatedAt = DateTime.Now;
            existingRole.UpdatedBy = userId;

            int result = await context.SaveChangesAsync();
            if (result > 0)
            {
                _logger.LogInformation("Perubahan data master role dengan ID '{RoleId}' berhasil disimpan oleh user '{UserId}'.", role.RoleId, userId);
                return (true, "Perubahan data master role berhasil disimpan.");
            }

            _logger.LogWarning("Gagal memperbarui data master role dengan ID '{RoleId}'.", role.RoleId);
            return (false, "Gagal memperbarui data master role.");
        }

        /// <summary>
        /// Deletes without a user check or stamp, and returns false both when the id is unknown and
        /// when nothing was written; exceptions from the save are not caught.
        /// </summary>
        public async Task<bool> DeleteRoleAsync(int roleId)
        {
            using var context = await _dbContextFactory.CreateDbContextAsync();
            var role = await context.Roles.FirstOrDefaultAsync(r => r.RoleId == roleId);
            
            if (role == null)
            {
                _logger.LogWarning("Gagal menghapus, master role dengan ID '{RoleId}' tidak ditemukan.", roleId);
                return false;
            }

            context.Roles.Remove(role);
            int result = await context.SaveChangesAsync();
            
            if (result > 0)
            {
                _logger.LogInformation("Master role dengan ID '{RoleId}' berhasil dihapus secara permanen.", roleId);
            }
            else
            {
                _logger.LogWarning("Gagal menghapus master role dengan ID '{RoleId}' dari database.", roleId);
            }
            
            return result > 0;
        }
    }
}
