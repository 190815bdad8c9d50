/*
 * Serves create, read, update and delete operations for partner branch records through Entity
 * Framework Core, wrapping every outcome in a Result that carries a message and a status code
 * string ("401", "404" or "500" on failure). Each public method opens its own short-lived context
 * from the factory and disposes it before returning, so no context or tracked entity is shared
 * between calls. Write methods first resolve the caller's user id from the authentication state
 * and stamp it into the audit columns, while reads need no user. Exceptions are not rethrown: they
 * are logged and turned into a "500" result whose message includes the exception text.
 */
using System.Linq;
using CreditLife.Common;
using CreditLife.Models.Partner;
using CreditLife.Services.Auth;
using CreditLife.Data;
using Microsoft.EntityFrameworkCore;
using System.Security.Claims;

namespace CreditLife.Services.Partner
{
    /// <summary>
    /// Across calls it keeps only the three injected dependencies, so entities loaded in one call
    /// never carry into the next.
    /// </summary>
    public class PartnerCabangServices
    {
        /// <summary>
        /// A factory rather than one injected context, so each method gets a fresh context that
        /// ends with its await using scope.
        /// </summary>
        private readonly IDbContextFactory<AppDbContext> _dbContextFactory;
        private readonly CustomAuthenticationStateProvider _authProvider;
        private readonly ILogger<PartnerCabangServices> _logger;

        public PartnerCabangServices(
            IDbContextFactory<AppDbContext> dbContextFactory,
            CustomAuthenticationStateProvider authProvider,
            ILogger<PartnerCabangServices> logger)
        {
            _dbContextFactory = dbContextFactory;
            _authProvider = authProvider;
            _logger = logger;
        }

        // --- Helper untuk mendapatkan UserId dari token ---
        private async Task<string?> GetCurrentUserIdAsync()
        {
            var authState = await _authProvider.GetAuthenticationStateAsync();
            // The user id is the standard name-identifier claim. If the claim is absent this
            // returns null, and every write method then stops with "401" before opening a context.
            return authState.User.FindFirst(ClaimTypes.NameIdentifier)?.Value;
        }

        // --- GET By Partner ID ---
        public async Task<Result<List<PartnerCabangModels>>> GetBranchesByPartnerIdAsync(int partnerId)
        {
            try
            {
                _logger.LogInformation("Mengambil daftar cabang untuk Partner ID: {PartnerId}", partnerId);
                await using var context = await _dbContextFactory.CreateDbContextAsync();

                // Eagerly loads each matching branch together with its addresses, contacts, bank
                // accounts, licenses and consents, so callers receive the related data without
                // further loads.
                var data = await context.PartnerCabang
                    .Include(c => c.PartnerAddresses)
                    .Include(c => c.PartnerContacts)
                    .Include(c => c.PartnerBankAccounts)
                    .Include(c => c.PartnerLicenses)
                    .Include(c => c.PartnerConsents)
                    .Where(x => x.partner_id == partnerId)
                    .ToListAsync();

                // A partner with no branches still yields Ok with an empty list, not a "404"; only
                // the single-branch lookup below reports not found.
                return Result<List<PartnerCabangModels>>.Ok(data, "Success");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error loading branches untuk Partner ID '{PartnerId}': {Message}", partnerId, ex.Message);
                return Result<List<PartnerCabangModels>>.Fail("Error loading branches: " + ex.Message, "500");
            }
        }

        // --- GET By Cabang ID ---
        public async Task<Result<PartnerCabangModels>> GetByIdAsync(int cabangId)
        {
            try
            {
                _logger.LogInformation("Mencari cabang berdasarkan Cabang ID: {CabangId}", cabangId);
                await using var context = await _dbContextFactory.CreateDbContextAsync();

                // Includes the same five related collections as the list query, so a branch
                // fetched by id has the same shape as one fetched by partner.
                var data = await context.PartnerCabang
                    .Include(c => c.PartnerAddresses)
                    .Include(c => c.PartnerContacts)
                    .Include(c => c.PartnerBankAccounts)
                    .Include(c => c.PartnerLicenses)
                    .Include(c => c.PartnerConsents)
                    .FirstOrDefaultAsync(x => x.cabang_id == cabangId);

                // FirstOrDefaultAsync yields null when no branch has this cabang_id, which is
                // reported as "404" rather than as an exception.
                if (data == null)
                {
                    _logger.LogWarning("Branch dengan ID '{CabangId}' tidak ditemukan.", cabangId);
                    return Result<PartnerCabangModels>.Fail("Branch not found", "404");
                }

                return Result<PartnerCabangModels>.Ok(data, "Success");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error loading branch dengan ID '{CabangId}': {Message}", cabangId, ex.Message);
                return Result<PartnerCabangModels>.Fail("Error loading branch: " + ex.Message, "500");
            }
        }

        // --- POST / Create ---
        public async Task<Result<PartnerCabangModels>> CreateBranchAsync(PartnerCabangModels model)
        {
            try
            {
                var userId = await GetCurrentUserIdAsync();
                if (userId == null) 
                {
                    _logger.LogWarning("Gagal membuat branch: User tidak terautentikasi.");
                    return Result<PartnerCabangModels>.Fail("User tidak terautentikasi.", "401");
                }

                await using var context = await _dbContextFactory.CreateDbContextAsync();

                // AUDIT LOGS
                var now = DateTime.Now;
                // All four audit fields take the same timestamp and user, overwriting any values
                // the caller put on the model, so a new branch has created_at equal to updated_at;
                // DateTime.Now is local server time.
                model.created_at = now;
                model.created_by = userId;
                model.updated_at = now;
                model.updated_by = userId;

                // Add starts tracking the model as new, along with any untracked related entities
                // reachable from it, and SaveChangesAsync inserts them; the same instance is
                // returned to the caller.
                context.PartnerCabang.Add(model);
                await context.SaveChangesAsync();

                _logger.LogInformation("Branch baru berhasil dibuat oleh user '{UserId}'.", userId);
                return Result<PartnerCabangModels>.Ok(model, "Branch created successfully.");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Database error saat membuat branch: {Message}", ex.Message);
                return Result<PartnerCabangModels>.Fail("Database error: " + ex.Message, "500");
            }
        }

        // --- PUT / Update ---
        public async Task<Result<PartnerCabangModels>> UpdateBranchAsync(PartnerCabangModels model)
        {
            try
            {
                var userId = await GetCurrentUserIdAsync();
                if (userId == null) 
                {
                    _logger.LogWarning("Gagal memperbarui branch: User tidak terautentikasi.");
                    return Result<PartnerCabangModels>.Fail("User tidak terautentikasi.", "401");
                }

                await using var context = await _dbContextFactory.CreateDbContextAsync();
                // FindAsync looks the row up by key using model.cabang_id; a null model makes this
                // line throw, and the catch below turns that into a "500".
                var existing = await context.PartnerCabang.FindAsync(model.cabang_id);
                
                if (existing == null) 
                {
                    _logger.LogWarning("Gagal memperbarui, Branch dengan ID '{CabangId}' tidak ditemukan.", model.cabang_id);
                    return Result<PartnerCabangModels>.Fail("Branch not found.", "404");
                }

                // Update field
                existing.branch_code = model.branch_code;
                existing.branch_name = model.branch_name;
                existing.is_head_office = model.is_head_office;
                existing.is_active = model.is_active;

                // AUDIT LOGS
                existing.updated_at = DateTime.Now;
                existing.updated_by = userId;

                // Only the four copied business fields and the two update audit fields change on
                // the tracked entity, so created_at, created_by, partner_id and the related
                // collections keep their stored values whatever the caller sent. The tracked row,
                // not the incoming model, is returned.
                await context.SaveChangesAsync();

                _logger.LogInformation("Branch dengan ID '{CabangId}' berhasil diperbarui oleh user '{UserId}'.", model.cabang_id, userId);
                return Result<PartnerCabangModels>.Ok(existing, "Branch updated successfully.");
            }
            catch (Exception ex)
            {
                // The null-conditional access keeps this log call from throwing again when the
                // failure came from a null model.
                _logger.LogError(ex, "Database error saat update branch dengan ID '{CabangId}': {Message}", model?.cabang_id, ex.Message);
                return Result<PartnerCabangModels>.Fail("Database error: " + ex.Message, "500");
            }
        }

        // --- DELETE ---
        public async Task<Result> DeleteBranchAsync(int cabangId)
        {
            try
            {
                var userId = await GetCurrentUserIdAsync();
                if (userId == null) 
                {
                    _logger.LogWarning("Gagal menghapus branch: User tidak terautentikasi.");
                    return Result.Fail("User tidak terautentikasi.", "401");
                }

                await using var context = await _dbContextFactory.CreateDbContextAsync();
                // Only the id is needed; an unknown id gives "404" before anything is removed.
                var branch = await context.PartnerCabang.FindAsync(cabangId);
                
                if (branch == null) 
                {
                    _logger.LogWarning("Gagal menghapus, Branch dengan ID '{CabangId}' tidak ditemukan.", cabangId);
                    return Result.Fail("Branch not found.", "404");
                }

                // Remove followed by SaveChangesAsync deletes the row itself rather than clearing
                // is_active.
                context.PartnerCabang.Remove(branch);
                await context.SaveChangesAsync();

                _logger.LogInformation("Branch dengan ID '{CabangId}' berhasil dihapus secara permanen oleh user '{UserId}'.", cabangId, userId);
                return Result.Ok("Branch deleted successfully.");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error deleting branch dengan ID '{CabangId}': {Message}", cabangId, ex.Message);
                return Result.Fail("Error deleting branch: " + ex.Message, "500");
            }
        }
    }
}
