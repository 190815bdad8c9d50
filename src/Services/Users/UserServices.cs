/*
 * Manages user accounts in the Users set, with each method opening and disposing its own context.
 * Create and update first resolve the acting user's id through CurrentUserService and record it in
 * the audit fields. All write methods report their outcome as a (Success, Message) tuple. None of
 * the methods catch exceptions, so database errors reach the caller. Passwords are stored only as
 * BCrypt hashes, and updates never touch the password column.
 */
using CreditLife.Data;
using CreditLife.Models.Users;
using CreditLife.Services.Auth;
using Microsoft.EntityFrameworkCore;

namespace CreditLife.Services.Users
{
    public class UserServices
    {
        private readonly IDbContextFactory<AppDbContext> _dbContextFactory;
        private readonly CurrentUserService _currentUserService;
        private readonly ILogger<UserServices> _logger;
        private readonly IConfiguration _configuration;

        public UserServices(
            IDbContextFactory<AppDbContext> dbContextFactory,
            CurrentUserService currentUserService,
            ILogger<UserServices> logger,
            IConfiguration configuration)
        {
            _dbContextFactory = dbContextFactory;
            _currentUserService = currentUserService;
            _logger = logger;
            _configuration = configuration;
        }

        /// <summary>
        /// Returns every user ordered by UserId, with no filtering on active or locked-out state.
        /// </summary>
        public async Task<List<UserModels>> GetAllUsersAsync()
        {
            _logger.LogInformation("Mengambil seluruh daftar user.");
            using var context = await _dbContextFactory.CreateDbContextAsync();
            return await context.Users
                .OrderBy(u => u.UserId)
                .ToListAsync();
        }

        /// <summary>
        /// Matches the id as the database compares it and yields null when no user has that id.
        /// </summary>
        public async Task<UserModels?> GetUserByIdAsync(string userId)
        {
            _logger.LogInformation("Mencari user berdasarkan ID: {UserId}", userId);
            using var context = await _dbContextFactory.CreateDbContextAsync();
            return await context.Users
                .FirstOrDefaultAsync(u => u.UserId == userId);
        }

        public async Task<(bool Success, string Message)> CreateUserAsync(UserModels user)
        {
            var currentUserId = await _currentUserService.GetCurrentUserIdAsync();
            if (string.IsNullOrEmpty(currentUserId))
            {
                _logger.LogWarning("Gagal membuat user baru: User aktif tidak teridentifikasi.");
                return (false, "Gagal mengidentifikasi user yang sedang aktif.");
            }

            using var context = await _dbContextFactory.CreateDbContextAsync();

            // Validate duplicate User ID
            var exists = await context.Users.AnyAsync(u => u.UserId.ToLower() == user.UserId.ToLower());
            // Both sides were lowercased, so the check is case-insensitive: creating "JDoe" is
            // refused when "jdoe" already exists.
            if (exists)
            {
                _logger.LogWarning("Gagal membuat user baru: User ID '{UserId}' sudah terdaftar.", user.UserId);
                return (false, $"User ID '{user.UserId}' sudah terdaftar di sistem!");
            }

            // The incoming entity's audit fields are overwritten, so any values sent by the caller
            // are ignored.
            user.CreatedAt = DateTime.Now;
            user.CreatedBy = currentUserId;
            user.UpdatedAt = DateTime.Now;
            user.UpdatedBy = currentUserId;

            if (string.IsNullOrWhiteSpace(user.Password))
            {
                // Without a password, the default is the lowercased user id followed by the
                // DefaultPasswordSuffix configuration value. For id "JDoe" the hashed input is
                // "jdoe" plus that suffix. Either way, only the BCrypt hash, which embeds its own
                // salt, is stored.
                var defaultPwd = user.UserId.ToLower() + _configuration["DefaultPasswordSuffix"];
                user.Password = BCrypt.Net.BCrypt.HashPassword(defaultPwd);
            }
            else
            {
                user.Password = BCrypt.Net.BCrypt.HashPassword(user.Password);
            }

            context.Users.Add(user);
            // SaveChangesAsync returns the number of rows written, and anything above zero counts
            // as success.
            var rows = await context.SaveChangesAsync();

            if (rows > 0)
            {
                _logger.LogInformation("User baru '{UserId}' berhasil ditambahkan oleh '{CurrentUserId}'.", user.UserId, currentUserId);
                return (true, "Data user baru berhasil ditambahkan.");
            }

            _logger.LogWarning("Gagal menyimpan data user baru '{UserId}' ke database.", user.UserId);
            return (false, "Gagal menyimpan data user ke database.");
        }

        public async Task<(bool Success, string Message)> UpdateUserAsync(UserModels user)
        {
            var currentUserId = await _currentUserService.GetCurrentUserIdAsync();
            if (string.IsNullOrEmpty(currentUserId))
            {
                _logger.LogWarning("Gagal memperbarui user: User aktif tidak teridentifikasi.");
                return (false, "Gagal mengidentifikasi user yang sedang aktif.");
            }

            using var context = await _dbContextFactory.CreateDbContextAsync();
            // The lookup is a plain equality on UserId and is not lowercased as in the duplicate
            // check.
            var existing = await context.Users.FirstOrDefaultAsync(u => u.UserId == user.UserId);
            if (existing == null)
            {
                _logger.LogWarning("Gagal memperbarui user: Data user '{UserId}' tidak ditemukan.", user.UserId);
                return (false, "Data user tidak ditemukan.");
            }

            // Only profile and account-state fields are copied. Password, UserId and the created
            // audit fields keep their stored values.
            existing.EmployeeNo = user.EmployeeNo;
            existing.Username = user.Username;
            existing.Email = user.Email;
            existing.Department = user.Department;
            existing.IsActive = user.IsActive;
            existing.IsLockedOut = user.IsLockedOut;
            existing.FailedLoginAttempts = user.FailedLoginAttempts;
            existing.UpdatedAt = DateTime.Now;
            existing.UpdatedBy = currentUserId;

            var rows = await context.SaveChangesAsync();
            if (rows > 0)
            {
                _logger.LogInformation("Perubahan data profil user '{UserId}' berhasil disimpan oleh '{CurrentUserId}'.", user.UserId, currentUserId);
                return (true, "Perubahan data profil user berhasil disimpan.");
            }

            _logger.LogWarning("Gagal memperbarui data user '{UserId}' di database.", user.UserId);
            return (false, "Gagal memperbarui data user.");
        }

        public async Task<(bool Success, string Message)> DeleteUserAsync(string userId)
        {
            using var context = await _dbContextFactory.CreateDbContextAsync();
            // Hard delete by UserId. A missing user returns a failed tuple instead of throwing.
            var existing = await context.Users.FirstOrDefaultAsync(u => u.UserId == userId);
            if (existing == null)
            {
                _logger.LogWarning("Gagal menghapus user: Data user '{UserId}' tidak ditemukan.", userId);
                return (false, "Data user tidak ditemukan.");
            }

            context.Users.Remove(existing);
            var rows = await context.SaveChangesAsync();
            if (rows > 0)
            {
                _logger.LogInformation("Data user '{UserId}' berhasil dihapus secara permanen.", userId);
                return (true, "Data user berhasil dihapus.");
            }

            _logger.LogWarning("Gagal menghapus data user '{UserId}' dari database.", userId);
            return (false, "Gagal menghapus data user dari database.");
        }
    }
}
