/*
 * Reads and writes coverage records through Entity Framework Core. Each method opens a fresh
 * context from the factory and disposes it before returning, so no context or change tracking is
 * shared between calls. Lookups return entities directly. Create, update and status toggle return
 * a success flag with a message instead of throwing when a code is duplicated or a row is missing.
 * Writes stamp the audit fields with local time and the user id passed in by the caller, and keep
 * coverage codes unique ignoring letter case.
 */
using CreditLife.Models.Setup.Product;
using Microsoft.EntityFrameworkCore;
using CreditLife.Data;

namespace CreditLife.Services.Setup.Product
{
    public class CoverageServices
    {
        /// <summary>
        /// Source of a new context for every call; no context is ever stored on the instance.
        /// </summary>
        private readonly IDbContextFactory<AppDbContext> _dbContextFactory;
        private readonly ILogger<CoverageServices> _logger;

        public CoverageServices(
            IDbContextFactory<AppDbContext> dbContextFactory,
            ILogger<CoverageServices> logger)
        {
            _dbContextFactory = dbContextFactory;
            _logger = logger;
        }

        /// <summary>
        /// Returns coverages newest first by created_at. When onlyActive is true, the is_active
        /// filter is added to the query before ordering, so the database does the filtering.
        /// </summary>
        public async Task<List<CoverageModels>> GetAllCoverageAsync(bool onlyActive = false)
        {
            using var context = await _dbContextFactory.CreateDbContextAsync();
            var query = context.Set<CoverageModels>().AsQueryable();
            if (onlyActive)
            {
                query = query.Where(c => c.is_active);
            }

            return await query.OrderByDescending(c => c.created_at).ToListAsync();
        }

        /// <summary>
        /// Yields null when no row has the id, because FirstOrDefaultAsync is used. TypeOfCover is
        /// not loaded here.
        /// </summary>
        public async Task<CoverageModels> GetCoverageByIdAsync(int id)
        {

            _logger.LogInformation("Mencari Coverage berdasarkan ID: {Id}", id);
            using var context = await _dbContextFactory.CreateDbContextAsync();

            var data = await context.Coverages.FirstOrDefaultAsync(c => c.coverage_id == id);

            return data;
        }

        /// <summary>
        /// Unlike the id lookup, this loads TypeOfCover and uses FirstAsync, which throws
        /// InvalidOperationException when no coverage has the code.
        /// </summary>
        public async Task<CoverageModels> GetCoverageByCode(string code)
        {
            _logger.LogInformation("Mencari Coverage berdasarkan Kode: {Code}", code);
            using var context = await _dbContextFactory.CreateDbContextAsync();

            var data = await context.Coverages
                .Include(c => c.TypeOfCover)
                .Where(c => c.coverage_code == code)
                .FirstAsync();

            return data;
        }

        /// <summary>
        /// Rejects the model when any stored code matches ignoring case; for example, 'cl01' is
        /// refused when 'CL01' exists. Otherwise it fills the audit fields, forces is_active to
        /// true and inserts the code exactly as supplied, without upper-casing it.
        /// </summary>
        public async Task<(bool Success, string Message)> CreateCoverageAsync(CoverageModels model, string userId)
        {
            using var context = await _dbContextFactory.CreateDbContextAsync();

            var isExist = await context.Set<CoverageModels>()
                                      .AnyAsync(c => c.coverage_code.ToLower() == model.coverage_code.ToLower());

            if (isExist)
            {
                _logger.LogWarning("Gagal membuat Coverage baru, kode '{CoverageCode}' sudah terdaftar.", model.coverage_code);
                return (false, $"Kode Coverage '{model.coverage_code}' sudah terdaftar. Gunakan kode lain.");
            }
            // Created and updated stamps both get the same user, and local time is read separately
            // for each.
            model.created_at = DateTime.Now;
            model.created_by = userId;
            model.updated_at = DateTime.Now;
            model.updated_by = userId;
            model.is_active = true;

            context.Set<CoverageModels>().Add(model);
            await context.SaveChangesAsync();
            _logger.LogInformation("Data Coverage '{CoverageCode}' berhasil ditambahkan oleh '{UserId}'.", model.coverage_code, userId);
            return (true, "Data Coverage berhasil ditambahkan.");
        }

        public async Task<(bool Success, string Message)> UpdateCoverageAsync(CoverageModels model, string userId)
        {
            using var context = await _dbContextFactory.CreateDbContextAsync();

            // FindAsync looks up by primary key and returns an entity tracked by this context, so
            // the assignments below are what gets saved.
            var existingData = await context.Set<CoverageModels>().FindAsync(model.coverage_id);
            if (existingData == null)
            {
                _logger.LogWarning("Gagal memperbarui Coverage, data dengan ID '{Id}' tidak ditemukan.", model.coverage_id);
                return (false, $"Data tidak ditemukan di sistem.");
            }

            // The duplicate check excludes the row being edited, so keeping its own code passes,
            // even with different letter case.
            var isCodeExist = await context.Set<CoverageModels>()
                                           .AnyAsync(c => c.coverage_code.ToLower() == model.coverage_code.ToLower()
                                                       && c.coverage_id != model.coverage_id);

            if (isCodeExist)
            {
                _logger.LogWarning("Gagal memperbarui Coverage, kode '{CoverageCode}' sudah dipakai oleh data lain.", model.coverage_code);
                return (false, $"Kode Coverage '{model.coverage_code}' sudah dipakai oleh data lain.");
            }

            existingData.coverage_id = model.coverage_id;
            existingData.toc_id = model.toc_id;
            existingData.calculation_type = model.calculation_type;
            // The code is stored upper-cased, so 'cl01' becomes 'CL01'. created_at and created_by
            // are left untouched.
            existingData.coverage_code = model.coverage_code.ToUpper();
            existingData.coverage_name = model.coverage_name;
            existingData.covers_tpd = model.covers_tpd;
            existingData.covers_accident = model.covers_accident;
            existingData.covers_death = model.covers_death;
            existingData.description = model.description;
            existingData.is_active = model.is_active;
            existingData.updated_at = DateTime.Now;
            existingData.updated_by = userId;

            // Update marks every property of the already tracked entity as modified, so all
            // columns are written, not only the changed ones.
            context.Set<CoverageModels>().Update(existingData);
            await context.SaveChangesAsync();
            _logger.LogInformation("Data Coverage dengan ID '{Id}' berhasil diperbarui oleh '{UserId}'.", model.coverage_id, userId);
            return (true, "Data Coverage berhasil diperbarui.");
        }

        /// <summary>
        /// Flips is_active rather than setting it, so two calls restore the original state. The
        /// wording of the message is chosen from the new value after saving.
        /// </summary>
        public async Task<(bool Success, string Message)> ToggleStatusAsync(int id, string userId)
        {
            using var context = await _dbContextFactory.CreateDbContextAsync();

            var existingData = await context.Set<CoverageModels>().FindAsync(id);
            if (existingData == null)
            {
                _logger.LogWarning("Gagal toggle status Coverage, data dengan ID '{Id}' tidak ditemukan.", id);
                return (false, "Data tidak ditemukan.");
            }

            existingData.is_active = !existingData.is_active;
            existingData.updated_at = DateTime.Now;
            existingData.updated_by = userId;

            context.Set<CoverageModels>().Update(existingData);
            await context.SaveChangesAsync();
            var statusName = existingData.is_active ? "diaktifkan" : "dinonaktifkan";
            _logger.LogInformation("Coverage '{CoverageCode}' berhasil {StatusName} oleh '{UserId}'.", existingData.coverage_code, statusName, userId);
            return (true, $"Coverage '{existingData.coverage_code}' berhasil {statusName}.");
        }
    }
}
