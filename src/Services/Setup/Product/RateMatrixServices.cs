/*
 * Manages rate matrix rows, which belong to a rate through rate_id: listing them per rate,
 * fetching one, creating, updating and flipping their active flag. Each method uses its own
 * short-lived context from the factory. Unlike the rate master service, the acting user ID is
 * passed in by the caller rather than read from authentication state, and no uniqueness or
 * authentication check is made here. Reads eagerly load the parent RateMaster so callers can show
 * rate details without a second query.
 */
using CreditLife.Data;
using CreditLife.Models.Setup.Product;
using Microsoft.EntityFrameworkCore;

namespace CreditLife.Services.Setup.Product
{
    public class RateMatrixServices
    {
        private readonly IDbContextFactory<AppDbContext> _dbContextFactory;
        private readonly ILogger<RateMatrixServices> _logger;

        public RateMatrixServices(IDbContextFactory<AppDbContext> dbContextFactory, ILogger<RateMatrixServices> logger)
        {
            _dbContextFactory = dbContextFactory;
            _logger = logger;
        }

        #region Read Data

        /// <summary>
        /// Returns matrix rows for one rate_id with their RateMaster loaded, optionally only active
        /// ones, newest created_at first; an unknown rateId gives an empty list.
        /// </summary>
        public async Task<List<RateMatrixModels>> GetRateMatrixsByRateIdAsync(int rateId, bool onlyActive = false)
        {
            _logger.LogInformation("Mengambil seluruh data Rate Condition untuk Rate ID: {RateId} (OnlyActive: {OnlyActive})", rateId, onlyActive);

            using var context = await _dbContextFactory.CreateDbContextAsync();

            var query = context.Set<RateMatrixModels>()
                            .Include(rc => rc.RateMaster)
                            .Where(rc => rc.rate_id == rateId)
                            .AsQueryable(); // Ditambahkan agar bisa di-filter dan di-order

            if (onlyActive)
            {
                query = query.Where(rc => rc.is_active);
            }

            // The active filter is added before ordering, so it narrows the same per-rate query.
            return await query.OrderByDescending(rc => rc.created_at).ToListAsync();
        }

        /// <summary>
        /// Matches on rate_con_id and returns null when no row has it.
        /// </summary>
        public async Task<RateMatrixModels> GetRateMatrixByIdAsync(int id)
        {
            _logger.LogInformation("Mencari Rate Condition berdasarkan ID: {Id}", id);

            using var context = await _dbContextFactory.CreateDbContextAsync();

            return await context.Set<RateMatrixModels>()
                                .Include(rc => rc.RateMaster)
                                .FirstOrDefaultAsync(rc => rc.rate_con_id == id);
        }

        #endregion

        #region Create & Update

        /// <summary>
        /// Always returns success once the save completes; database errors are not caught here and
        /// reach the caller.
        /// </summary>
        public async Task<(bool success, string message)> CreateRateMatrixAsync(RateMatrixModels model, string userId)
        {
            using var context = await _dbContextFactory.CreateDbContextAsync();
            model.created_at = DateTime.Now;
            model.created_by = userId;
            model.updated_at = DateTime.Now;
            model.updated_by = userId;
            // New matrix rows always start active, whatever the caller sent.
            model.is_active = true;

            context.Set<RateMatrixModels>().Add(model);
            await context.SaveChangesAsync();

            _logger.LogInformation("Data Rate Condition berhasil ditambahkan untuk Rate ID '{RateId}' oleh '{UserId}'.", model.rate_id, userId);
            return (true, "Data Rate Condition berhasil ditambahkan.");
        }

        /// <summary>
        /// Copies the matrix fields, including rate_id, so an update can move a row to another
        /// rate; created_at and created_by keep their stored values.
        /// </summary>
        public async Task<(bool success, string message)> UpdateRateMatrixAsync(RateMatrixModels model, string userId)
        {
            using var context = await _dbContextFactory.CreateDbContextAsync();

            // FindAsync searches by primary key only and does not load RateMaster, which the copy
            // below does not need.
            var existingData = await context.Set<RateMatrixModels>().FindAsync(model.rate_con_id);
            if (existingData == null)
            {
                _logger.LogWarning("Gagal memperbarui Rate Condition, data dengan ID '{Id}' tidak ditemukan.", model.rate_con_id);
                return (false, "Data tidak ditemukan di sistem.");
            }

            existingData.rate_id = model.rate_id;
            existingData.code = model.code;
            existingData.gender = model.gender;
            existingData.min_sum_assured = model.min_sum_assured;
            existingData.max_sum_assured = model.max_sum_assured;
            existingData.tenor_months = model.tenor_months;
            existingData.age_entry = model.age_entry;
            existingData.rate_value = model.rate_value;
            existingData.loading = model.loading;

            existingData.is_active = model.is_active;
            existingData.updated_at = DateTime.Now;
            existingData.updated_by = userId;

            // The row is already tracked; Update marks all properties as modified, so the full row
            // is saved.
            context.Set<RateMatrixModels>().Update(existingData);
            await context.SaveChangesAsync();

            _logger.LogInformation("Data Rate Condition dengan ID '{Id}' berhasil diperbarui oleh '{UserId}'.", model.rate_con_id, userId);
            return (true, "Data Rate Condition berhasil diperbarui.");
        }

        /// <summary>
        /// Flips is_active on the matrix row with this ID and records the given userId as the
        /// updater.
        /// </summary>
        public async Task<(bool success, string message)> ToggleStatusAsync(int id, string userId)
        {
            using var context = await _dbContextFactory.CreateDbContextAsync();

            var existingData = await context.Set<RateMatrixModels>().FindAsync(id);
            if (existingData == null)
            {
                _logger.LogWarning("Gagal toggle status Rate Condition, data dengan ID '{Id}' tidak ditemukan.", id);
                return (false, "Data tidak ditemukan.");
            }

            existingData.is_active = !existingData.is_active;
            existingData.updated_at = DateTime.Now;
            existingData.updated_by = userId;

            context.Set<RateMatrixModels>().Update(existingData);
            await context.SaveChangesAsync();

            // Chosen from the value after the flip, so "diaktifkan" means the row is now active.
            var statusName = existingData.is_active ? "diaktifkan" : "dinonaktifkan";
            _logger.LogInformation("Rate Condition ID '{Id}' berhasil {StatusName} oleh '{UserId}'.", id, statusName, userId);
            return (true, $"Rate Condition berhasil {statusName}.");
        }

        #endregion
    }
}
