/*
 * Reads and writes type-of-cover records through short-lived contexts, one created and disposed
 * per method. Create and update reject a toc_code that another record already holds, comparing
 * codes case-insensitively. They, like the toggle, report duplicates and missing rows as a
 * (Success, Message) pair instead of throwing. Audit fields come from the caller's userId and
 * local server time.
 */
using CreditLife.Data;
using CreditLife.Models.Setup.Product;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace CreditLife.Services.Setup.Product
{
    public class TypeOfCoverServices
    {
        private readonly IDbContextFactory<AppDbContext> _dbContextFactory;
        private readonly ILogger<TypeOfCoverServices> _logger;

        public TypeOfCoverServices(IDbContextFactory<AppDbContext> dbContextFactory, ILogger<TypeOfCoverServices> logger)
        {
            _dbContextFactory = dbContextFactory;
            _logger = logger;
        }

        /// <summary>
        /// With onlyActive false, inactive rows are included too; either way the newest created_at
        /// comes first.
        /// </summary>
        public async Task<List<TypeOfCoverModels>> GetAllTOCAsync(bool onlyActive = false)
        {
            using var context = await _dbContextFactory.CreateDbContextAsync();

            var query = context.Set<TypeOfCoverModels>().AsQueryable();

            if (onlyActive)
            {
                // Composed onto the IQueryable, so the filter runs in the database query rather
                // than in memory.
                query = query.Where(t => t.is_active);
            }

            var result = await query
                .OrderByDescending(t => t.created_at)
                .ToListAsync();

            return result;
        }

        public async Task<TypeOfCoverModels?> GetTOCByIdAsync(int id)
        {
            _logger.LogInformation("Mencari Type of Cover berdasarkan ID: {Id}", id);
            using var context = await _dbContextFactory.CreateDbContextAsync();

            var data = await context.Set<TypeOfCoverModels>()
                                   .FirstOrDefaultAsync(t => t.toc_id == id);
            return data;
        }

        public async Task<(bool Success, string Message)> CreateTOCAsync(TypeOfCoverModels model, string userId)
        {
            using var context = await _dbContextFactory.CreateDbContextAsync();

            // Both sides are lowered, so "life" matches a stored "LIFE".
            var isCodeExist = await context.Set<TypeOfCoverModels>()
                                          .AnyAsync(t => t.toc_code.ToLower() == model.toc_code.ToLower());

            if (isCodeExist)
            {
                _logger.LogWarning("Gagal membuat TOC baru, kode '{TocCode}' sudah terdaftar.", model.toc_code);
                return (false, $"Kode TOC '{model.toc_code}' sudah terdaftar. Gunakan kode lain.");
            }

            // New records always start active, whatever is_active the incoming model carries.
            model.created_at = DateTime.Now;
            model.created_by = userId;
            model.updated_at = DateTime.Now;
            model.updated_by = userId;
            model.is_active = true;

            context.Set<TypeOfCoverModels>().Add(model);
            await context.SaveChangesAsync();

            _logger.LogInformation("Data Type of Cover '{TocCode}' berhasil ditambahkan oleh '{UserId}'.", model.toc_code, userId);
            return (true, "Data Type of Cover berhasil ditambahkan.");
        }

        public async Task<(bool Success, string Message)> UpdateTOCAsync(TypeOfCoverModels model, string userId)
        {
            using var context = await _dbContextFactory.CreateDbContextAsync();

            // FindAsync looks up by primary key and returns null when no row matches.
            var existingData = await context.Set<TypeOfCoverModels>().FindAsync(model.toc_id);
            if (existingData == null)
            {
                _logger.LogWarning("Gagal memperbarui TOC, data dengan ID '{Id}' tidak ditemukan.", model.toc_id);
                return (false, "Data tidak ditemukan di sistem.");
            }

            // Excluding the record's own id lets it keep its code: id 4 resaving "LIFE" passes
            // unless another row holds "life".
            var isCodeTaken = await context.Set<TypeOfCoverModels>()
                                          .AnyAsync(t => t.toc_code.ToLower() == model.toc_code.ToLower() && t.toc_id != model.toc_id);

            if (isCodeTaken)
            {
                _logger.LogWarning("Gagal memperbarui TOC, kode '{TocCode}' sudah dipakai oleh data lain.", model.toc_code);
                return (false, $"Kode TOC '{model.toc_code}' sudah dipakai oleh data lain.");
            }

            // Only code, name and active flag are copied, with the code upper-cased ("life"
            // becomes "LIFE"); the created_* fields keep their stored values.
            existingData.toc_code = model.toc_code.ToUpper();
            existingData.toc_name = model.toc_name;
            existingData.is_active = model.is_active;
            existingData.updated_at = DateTime.Now;
            existingData.updated_by = userId;

            // Update marks the whole tracked entity as modified, so all its columns are written.
            context.Set<TypeOfCoverModels>().Update(existingData);
            await context.SaveChangesAsync();

            _logger.LogInformation("Data Type of Cover dengan ID '{Id}' berhasil diperbarui oleh '{UserId}'.", model.toc_id, userId);
            return (true, "Data Type of Cover berhasil diperbarui.");
        }

        public async Task<(bool Success, string Message)> ToggleStatusAsync(int id, string userId)
        {
            using var context = await _dbContextFactory.CreateDbContextAsync();

            var existingData = await context.Set<TypeOfCoverModels>().FindAsync(id);
            if (existingData == null)
            {
                _logger.LogWarning("Gagal toggle status TOC, data dengan ID '{Id}' tidak ditemukan.", id);
                return (false, "Data tidak ditemukan.");
            }

            // Each call reverses the previous state, so two calls leave the flag where it began.
            existingData.is_active = !existingData.is_active;
            existingData.updated_at = DateTime.Now;
            existingData.updated_by = userId;

            context.Set<TypeOfCoverModels>().Update(existingData);
            await context.SaveChangesAsync();

            // The wording follows the state just saved: a record that was inactive reports
            // "diaktifkan".
            string statusName = existingData.is_active ? "diaktifkan" : "dinonaktifkan";
            _logger.LogInformation("TOC '{TocCode}' berhasil {StatusName} oleh '{UserId}'.", existingData.toc_code, statusName, userId);

            return (true, $"TOC '{existingData.toc_code}' berhasil {statusName}.");
        }
    }
}
