/*
 * Manages rate master records: reading them, creating them, updating them and flipping their
 * active flag through Entity Framework Core. Each method opens its own context from the injected
 * factory and disposes it before returning, so returned entities are not tracked by any context.
 * The three write methods first read the signed-in user's ID from the authentication state
 * provider and return a failure tuple if it is null or empty. Create and update then check that
 * the rate code is unique without regard to case, and all three stamp the audit fields. Lookup by
 * code wraps its outcome in a Result with a status code string, while the other reads return bare
 * entities or lists.
 */
using CreditLife.Common;
using CreditLife.Data;
using CreditLife.Models.Setup.Product;
using CreditLife.Services.Auth;
using Microsoft.EntityFrameworkCore;

namespace CreditLife.Services.Setup.Product
{
    public class RateMasterServices
    {
        /// <summary>
        /// Creates a fresh context per call, which lets separate calls on this service run without
        /// sharing change tracking.
        /// </summary>
        private readonly IDbContextFactory<AppDbContext>  _dbContextFactory;
        private readonly ILogger<RateMasterServices> _logger;
        /// <summary>
        /// Source of the current user's claims, which the write methods use to fill created_by and
        /// updated_by.
        /// </summary>
        private readonly CustomAuthenticationStateProvider _authProvider;

        public RateMasterServices(
            IDbContextFactory<AppDbContext> dbContextFactory,
            ILogger<RateMasterServices> logger,
            CustomAuthenticationStateProvider authProvider)
        {
            _dbContextFactory = dbContextFactory;
            _logger = logger;
            _authProvider = authProvider;
        }
        // Helper untuk mengambil User ID yang sedang login secara aman
        private async Task<string> GetCurrentUserIdAsync()
        {
            // Returns the NameIdentifier claim's value, or null when the user has no such claim;
            // the write methods treat both null and empty as not authenticated.
            var authState = await _authProvider.GetAuthenticationStateAsync();
            return authState.User.FindFirst(System.Security.Claims.ClaimTypes.NameIdentifier)?.Value;
        }

        #region Read Data
        /// <summary>
        /// Returns every rate, or only those with is_active set when onlyActive is true, newest
        /// created_at first.
        /// </summary>
        public async Task<List<RateMasterModels>> GetAllRatesAsync(bool onlyActive = false)
        {
            _logger.LogInformation("Mengambil seluruh data Rate (OnlyActive: {OnlyActive})", onlyActive);

            using var context = await _dbContextFactory.CreateDbContextAsync();
            var query = context.Set<RateMasterModels>().AsQueryable();

            if (onlyActive)
            {
                query = query.Where(r => r.is_active);
            }

            // Filtering is applied before ordering, so an empty table or no active rows yields an
            // empty list, not null.
            return await query.OrderByDescending(r => r.created_at).ToListAsync();
        }

        /// <summary>
        /// Returns null when no row has this rate_id; callers must check for it.
        /// </summary>
        public async Task<RateMasterModels> GetRateByIdAsync(int id)
        {
            _logger.LogInformation("Mencari Rate berdasarkan ID: {Id}", id);

            using var context = await _dbContextFactory.CreateDbContextAsync();
            return await context.Set<RateMasterModels>()
                                .FirstOrDefaultAsync(r => r.rate_id == id);
        }

        /// <summary>
        /// Matches the code without regard to case, so "ab1" finds a row stored as "AB1". A missing
        /// row gives Fail with "404"; any exception, including one from the query, is logged and
        /// gives Fail with "500" and the exception message.
        /// </summary>
        public async Task<Result<RateMasterModels>> GetRateByCodeAsync(string rateCode)
        {
            try
            {
                _logger.LogInformation("Mencari Rate berdasarkan Kode: {RateCode}", rateCode);

                using var context = await _dbContextFactory.CreateDbContextAsync();
                var rate = await context.Set<RateMasterModels>()
                                        .FirstOrDefaultAsync(r => r.rate_code.ToLower() == rateCode.ToLower());

                // Jika rate tidak ditemukan, kembalikan Result.Fail
                if (rate == null)
                {
                    _logger.LogWarning("Rate dengan Kode '{RateCode}' tidak ditemukan.", rateCode);
                    return Result<RateMasterModels>.Fail("Rate tidak ditemukan.", "404");
                }

                return Result<RateMasterModels>.Ok(rate, "Data rate ditemukan");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error mencari rate dengan Kode '{RateCode}': {Message}", rateCode, ex.Message);
                return Result<RateMasterModels>.Fail("Gagal mencari rate: " + ex.Message, "500");
            }
        }
        #endregion

        #region Create & Update

        /// <summary>
        /// Returns a (Success, Message) tuple instead of throwing for the expected failures: no
        /// user, or a code already taken.
        /// </summary>
        public async Task<(bool Success, string Message)> CreateRateAsync(RateMasterModels model)
        {
            var userId = await GetCurrentUserIdAsync();

            if (string.IsNullOrEmpty(userId))
            {
                _logger.LogWarning("Gagal membuat Rate: User tidak terautentikasi.");
                return (false, "User tidak terautentikasi.");
            }

            using var context = await _dbContextFactory.CreateDbContextAsync();

            // Compares lower-cased codes, so a new "ab1" is rejected if "AB1" already exists.
            var isExist = await context.Set<RateMasterModels>()
                                       .AnyAsync(r => r.rate_code.ToLower() == model.rate_code.ToLower());

            if (isExist)
            {
                _logger.LogWarning("Gagal membuat rate baru, kode '{RateCode}' sudah terdaftar.", model.rate_code);
                return (false, $"Kode Rate '{model.rate_code}' sudah terdaftar. Gunakan kode lain.");
            }

            // Codes are stored upper-cased, so the case-insensitive checks and the stored form
            // stay consistent.
            model.rate_code = model.rate_code.ToUpper();
            // Both created and updated stamps use local time (DateTime.Now) and the same user on
            // insert.
            model.created_at = DateTime.Now;
            model.created_by = userId;
            model.updated_at = DateTime.Now;
            model.updated_by = userId;
            model.is_active = true; // Paksa set aktif

            context.Set<RateMasterModels>().Add(model);
            // The entity is written only after every check has passed; the caller's model object
            // receives the generated key and stamped fields.
            await context.SaveChangesAsync();

            _logger.LogInformation("Data Rate '{RateCode}' berhasil ditambahkan oleh '{UserId}'.", model.rate_code, userId);
            return (true, "Data Rate berhasil ditambahkan.");
        }

        /// <summary>
        /// Copies the editable fields from the incoming model onto the stored row; created_at and
        /// created_by are left untouched.
        /// </summary>
        public async Task<(bool Success, string Message)> UpdateRateAsync(RateMasterModels model)
        {
            var userId = await GetCurrentUserIdAsync();

            if (string.IsNullOrEmpty(userId))
            {
                _logger.LogWarning("Gagal memperbarui Rate: User tidak terautentikasi.");
                return (false, "User tidak terautentikasi.");
            }

            using var context = await _dbContextFactory.CreateDbContextAsync();

            // FindAsync looks up by primary key, so model.rate_id must identify an existing row or
            // the update stops here.
            var existingData = await context.Set<RateMasterModels>().FindAsync(model.rate_id);
            if (existingData == null)
            {
                _logger.LogWarning("Gagal memperbarui Rate, data dengan ID '{Id}' tidak ditemukan.", model.rate_id);
                return (false, "Data tidak ditemukan di sistem.");
            }

            // Excludes the row being edited, so saving a rate under its own code, or a case
            // variant of it, passes this check.
            var isExist = await context.Set<RateMasterModels>()
                                       .AnyAsync(r => r.rate_code.ToLower() == model.rate_code.ToLower()
                                                   && r.rate_id != model.rate_id);

            if (isExist)
            {
                _logger.LogWarning("Gagal memperbarui Rate, kode '{RateCode}' sudah dipakai oleh data lain.", model.rate_code);
                return (false, $"Kode Rate '{model.rate_code}' sudah dipakai oleh data lain.");
            }

            existingData.rate_code = model.rate_code.ToUpper();
            existingData.rate_name = model.rate_name;
            existingData.description = model.description;
            existingData.effective_date = model.effective_date;
            existingData.expired_date = model.expired_date;
            // Unlike create, update takes the active flag from the caller, so it can also
            // deactivate a rate.
            existingData.is_active = model.is_active;
            existingData.updated_at = DateTime.Now;
            existingData.updated_by = userId;

            // The row is already tracked from FindAsync; Update marks every property as modified,
            // so the whole row is written.
            context.Set<RateMasterModels>().Update(existingData);
            await context.SaveChangesAsync();

            _logger.LogInformation("Data Rate dengan ID '{Id}' berhasil diperbarui oleh '{UserId}'.", model.rate_id, userId);
            return (true, "Data Rate berhasil diperbarui.");
        }

        /// <summary>
        /// Flips is_active on the row with this ID and stamps who changed it and when.
        /// </summary>
        public async Task<(bool Success, string Message)> ToggleStatusAsync(int id)
        {
            var userId = await GetCurrentUserIdAsync();

            if (string.IsNullOrEmpty(userId))
            {
                _logger.LogWarning("Gagal mengubah status Rate: User tidak terautentikasi.");
                return (false, "User tidak terautentikasi.");
            }

            using var context = await _dbContextFactory.CreateDbContextAsync();

            var existingData = await context.Set<RateMasterModels>().FindAsync(id);
            if (existingData == null)
            {
                _logger.LogWarning("Gagal toggle status Rate, data dengan ID '{Id}' tidak ditemukan.", id);
                return (false, "Data tidak ditemukan.");
            };


            // Each call inverts the current value, so two calls restore the original state.
            existingData.is_active = !existingData.is_active;
            existingData.updated_at = DateTime.Now;
            existingData.updated_by = userId;

            context.Set<RateMasterModels>().Update(existingData);
            await context.SaveChangesAsync();

            // The label is chosen from the value after the flip, so the message reports the new
            // state.
            var statusName = existingData.is_active ? "diaktifkan" : "dinonaktifkan";
            _logger.LogInformation("Rate '{RateCode}' berhasil {StatusName} oleh '{UserId}'.", existingData.rate_code, statusName, userId);
            return (true, $"Rate '{existingData.rate_code}' berhasil {statusName}.");
        }

        #endregion

    }
}
