/*
 * Provides create, read, update, status-toggle and delete operations for coverage risk records
 * through Entity Framework. Every method opens its own short-lived context from the factory and
 * disposes it before returning, so no tracked state is shared between calls. Each method catches
 * any exception, logs it and returns a failed Result with code "500" instead of throwing. A
 * missing record gives "404". The write operations first read the caller's user id from the
 * authentication state and refuse with "401" when it is absent. They then stamp that id, with the
 * local DateTime.Now, into the audit columns.
 */
using CreditLife.Common;
using CreditLife.Data;
using CreditLife.Models.Setup.Product;
using CreditLife.Services.Auth;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using System.Security.Claims;

namespace CreditLife.Services.Setup.Product
{
    public class CoverageRiskServices
    {
        /// <summary>
        /// Each method asks this factory for a new context and disposes it with using, so the
        /// service never holds a context between calls.
        /// </summary>
        private readonly IDbContextFactory<AppDbContext> _dbContextFactory;
        private readonly CustomAuthenticationStateProvider _authProvider;
        private readonly ILogger<CoverageRiskServices> _logger;

        public CoverageRiskServices(
            IDbContextFactory<AppDbContext> dbContextFactory,
            CustomAuthenticationStateProvider authProvider,
            ILogger<CoverageRiskServices> logger)
        {
            _dbContextFactory = dbContextFactory;
            _authProvider = authProvider;
            _logger = logger;
        }

        /// <summary>
        /// Reads the NameIdentifier claim of the current principal. It yields null for a principal
        /// without that claim, such as an anonymous user, and every write method treats that null
        /// as unauthenticated.
        /// </summary>
        private async Task<string?> GetCurrentUserIdAsync()
        {
            var authState = await _authProvider.GetAuthenticationStateAsync();
            return authState.User.FindFirst(ClaimTypes.NameIdentifier)?.Value;
        }

        public async Task<Result<List<CoverageRiskModels>>> GetRisksByCoverageIdAsync(int coverageId)
        {
            try
            {
                _logger.LogInformation("Mengambil daftar coverage risks untuk Coverage ID: {CoverageId}", coverageId);
                using var context = await _dbContextFactory.CreateDbContextAsync();
                // Filters on the foreign key and loads the parent Coverage for each row.
                // AsNoTracking skips change tracking because the entities are only returned. No
                // matching rows gives an empty list wrapped in a successful Result, not a 404.
                var records = await context.Set<CoverageRiskModels>()
                    .Where(x => x.coverage_id == coverageId)
                    .Include(x => x.Coverage)
                    .AsNoTracking()
                    .ToListAsync();
                return Result<List<CoverageRiskModels>>.Ok(records, "Success");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error loading coverage risks untuk Coverage ID '{CoverageId}': {Message}", coverageId, ex.Message);
                return Result<List<CoverageRiskModels>>.Fail($"Error loading coverage risks: {ex.Message}", "500");
            }
        }

        public async Task<Result<CoverageRiskModels>> GetRiskByIdAsync(int riskId)
        {
            try
            {
                _logger.LogInformation("Mencari coverage risk berdasarkan Risk ID: {RiskId}", riskId);
                using var context = await _dbContextFactory.CreateDbContextAsync();
                // FirstOrDefaultAsync yields null for an unknown id, which becomes a "404" failure
                // instead of an exception. The context is disposed on return, so the tracking this
                // query does has no lasting effect.
                var risk = await context.Set<CoverageRiskModels>()
                    .Include(x => x.Coverage)
                    .FirstOrDefaultAsync(x => x.risk_id == riskId);
                
                if (risk == null)
                {
                    _logger.LogWarning("Coverage Risk dengan ID '{RiskId}' tidak ditemukan.", riskId);
                    return Result<CoverageRiskModels>.Fail("Coverage Risk not found.", "404");
                }
                
                return Result<CoverageRiskModels>.Ok(risk, "Success");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error loading coverage risk dengan ID '{RiskId}': {Message}", riskId, ex.Message);
                return Result<CoverageRiskModels>.Fail($"Error loading coverage risk: {ex.Message}", "500");
            }
        }

        public async Task<Result<CoverageRiskModels>> CreateRiskAsync(CoverageRiskModels model)
        {
            try
            {
                var userId = await GetCurrentUserIdAsync();
                if (userId == null)
                {
                    _logger.LogWarning("Gagal membuat coverage risk: User tidak terautentikasi.");
                    return Result<CoverageRiskModels>.Fail("User tidak terautentikasi.", "401");
                }

                using var context = await _dbContextFactory.CreateDbContextAsync();
                // One timestamp is taken so that created_at and updated_at are identical on a new
                // row. Both audit user fields get the caller's id, overwriting whatever the
                // incoming model carried.
                var now = DateTime.Now;
                model.created_at = now;
                model.created_by = userId;
                model.updated_at = now;
                model.updated_by = userId;

                // The caller's own instance is added and returned, so after saving it carries any
                // key values the database generated. A constraint violation on save ends in the
                // catch block as a "500" result.
                context.Set<CoverageRiskModels>().Add(model);
                await context.SaveChangesAsync();
                
                _logger.LogInformation("Coverage Risk baru berhasil dibuat oleh user '{UserId}'.", userId);
                return Result<CoverageRiskModels>.Ok(model, "Coverage Risk created successfully.");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Database error saat membuat coverage risk: {Message}", ex.Message);
                return Result<CoverageRiskModels>.Fail($"Database error: {ex.Message}", "500");
            }
        }

        public async Task<Result<CoverageRiskModels>> UpdateRiskAsync(CoverageRiskModels model)
        {
            try
            {
                var userId = await GetCurrentUserIdAsync();
                if (userId == null)
                {
                    _logger.LogWarning("Gagal memperbarui coverage risk: User tidak terautentikasi.");
                    return Result<CoverageRiskModels>.Fail("User tidak terautentikasi.", "401");
                }

                using var context = await _dbContextFactory.CreateDbContextAsync();
                // FindAsync looks up by primary key using model.risk_id. It returns a tracked
                // entity, so the assignments below are detected and saved as an update.
                var existing = await context.Set<CoverageRiskModels>().FindAsync(model.risk_id);
                if (existing == null)
                {
                    _logger.LogWarning("Gagal memperbarui, Coverage Risk dengan ID '{RiskId}' tidak ditemukan.", model.risk_id);
                    return Result<CoverageRiskModels>.Fail("Coverage Risk not found.", "404");
                }

                // Only these fields are copied from the incoming model. coverage_id and the
                // created audit fields keep their stored values, so this method cannot move a risk
                // to another coverage.
                existing.risk_code = model.risk_code;
                existing.risk_name = model.risk_name;
                existing.risk_factor = model.risk_factor;
                existing.description = model.description;
                existing.is_active = model.is_active;
                existing.updated_at = DateTime.Now;
                existing.updated_by = userId;

                await context.SaveChangesAsync();
                
                _logger.LogInformation("Coverage Risk dengan ID '{RiskId}' berhasil diperbarui oleh user '{UserId}'.", model.risk_id, userId);
                return Result<CoverageRiskModels>.Ok(existing, "Coverage Risk updated successfully.");
            }
            catch (Exception ex)
            {
                // model?.risk_id keeps the log call from throwing again when a null model caused
                // the exception.
                _logger.LogError(ex, "Database error saat update coverage risk dengan ID '{RiskId}': {Message}", model?.risk_id, ex.Message);
                return Result<CoverageRiskModels>.Fail($"Database error: {ex.Message}", "500");
            }
        }

        public async Task<Result> ToggleStatusAsync(int riskId)
        {
            try
            {
                var userId = await GetCurrentUserIdAsync();
                if (userId == null)
                {
                    _logger.LogWarning("Gagal mengubah status coverage risk: User tidak terautentikasi.");
                    return Result.Fail("User tidak terautentikasi.", "401");
                }

                using var context = await _dbContextFactory.CreateDbContextAsync();
                var entity = await context.Set<CoverageRiskModels>().FindAsync(riskId);
                if (entity == null)
                {
                    _logger.LogWarning("Gagal mengubah status, Coverage Risk dengan ID '{RiskId}' tidak ditemukan.", riskId);
                    return Result.Fail("Coverage Risk not found.", "404");
                }

                // Flips the stored flag rather than taking a target value, so two toggles restore
                // the original state. For example, an active risk becomes inactive and the message
                // below reads INACTIVE.
                entity.is_active = !entity.is_active;
                entity.updated_at = DateTime.Now;
                entity.updated_by = userId;

                await context.SaveChangesAsync();
                
                // Read after saving, so it reports the new value.
                string status = entity.is_active ? "ACTIVE" : "INACTIVE";
                _logger.LogInformation("Status Coverage Risk dengan ID '{RiskId}' berhasil diubah menjadi '{Status}' oleh user '{UserId}'.", riskId, status, userId);
                return Result.Ok($"Status berhasil diubah menjadi {status}.");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error toggling status untuk Coverage Risk ID '{RiskId}': {Message}", riskId, ex.Message);
                return Result.Fail($"Error toggling status: {ex.Message}", "500");
            }
        }

        public async Task<Result> DeleteRiskAsync(int riskId)
        {
            try
            {
                var userId = await GetCurrentUserIdAsync();
                if (userId == null)
                {
                    _logger.LogWarning("Gagal menghapus coverage risk: User tidak terautentikasi.");
                    return Result.Fail("User tidak terautentikasi.", "401");
                }

                using var context = await _dbContextFactory.CreateDbContextAsync();
                var entity = await context.Set<CoverageRiskModels>().FindAsync(riskId);
                if (entity == null)
                {
                    _logger.LogWarning("Gagal menghapus, Coverage Risk dengan ID '{RiskId}' tidak ditemukan.", riskId);
                    return Result.Fail("Coverage Risk not found.", "404");
                }

                // Removes the row permanently. The user id is used only for the 401 check and the
                // log entry.
                context.Set<CoverageRiskModels>().Remove(entity);
                await context.SaveChangesAsync();
                
                _logger.LogInformation("Coverage Risk dengan ID '{RiskId}' berhasil dihapus secara permanen oleh user '{UserId}'.", riskId, userId);
                return Result.Ok("Coverage Risk deleted successfully.");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error deleting coverage risk dengan ID '{RiskId}': {Message}", riskId, ex.Message);
                return Result.Fail($"Error deleting coverage risk: {ex.Message}", "500");
            }
        }
    }
}
