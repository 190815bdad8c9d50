/*
 * Reads, creates, updates and deletes the single tax profile kept for each partner, keyed by
 * partner_id. Each method opens its own context from the factory, wraps its work in a try block
 * and reports through Result or Result<T>, with a message and a status-like code string such as
 * "401", "404" or "500". The writing methods first read the signed-in user's ID from the
 * authentication state provider and refuse to act without one; they use that ID for audit columns
 * or the log. Nothing is cached between calls.
 */
using CreditLife.Common;
using CreditLife.Data;
using CreditLife.Models.Partner;
using CreditLife.Services.Auth;
using Microsoft.EntityFrameworkCore;

namespace CreditLife.Services.Partner
{
    public class PartnerTaxServices
    {
        private readonly IDbContextFactory<AppDbContext> _dbContextFactory;
        private readonly CustomAuthenticationStateProvider _authProvider;
        private readonly ILogger<PartnerTaxServices> _logger;

        public PartnerTaxServices(
            IDbContextFactory<AppDbContext> dbContextFactory,
            CustomAuthenticationStateProvider authProvider,
            ILogger<PartnerTaxServices> logger)
        {
            _dbContextFactory = dbContextFactory;
            _authProvider = authProvider;
            _logger = logger;
        }

        /// <summary>
        /// Reads the NameIdentifier claim that CustomAuthenticationStateProvider fills from the
        /// stored session. An anonymous principal yields null.
        /// </summary>
        private async Task<string?> GetCurrentUserIdAsync()
        {
            var authState = await _authProvider.GetAuthenticationStateAsync();
            return authState.User.FindFirst(System.Security.Claims.ClaimTypes.NameIdentifier)?.Value;
        }

        public async Task<Result<PartnerTaxModels>> GetByPartnerIdAsync(int partnerId)
        {
            try
            {
                _logger.LogInformation("Mengambil data pajak untuk Partner ID: {PartnerId}", partnerId);

                await using var context = await _dbContextFactory.CreateDbContextAsync();
                // Takes the first row with this partner_id, treating the profile as one row per
                // partner.
                var taxData = await context.PartnerTaxes
                    .FirstOrDefaultAsync(x => x.partner_id == partnerId);

                if (taxData == null)
                {
                    _logger.LogWarning("Data pajak untuk Partner ID '{PartnerId}' tidak ditemukan.", partnerId);
                    return Result<PartnerTaxModels>.Fail("Data pajak tidak ditemukan.", "404");
                }

                // The entity comes from a context that is disposed when the method returns, so
                // later edits to it are not tracked. Changes must be sent back through
                // SaveTaxAsync.
                return Result<PartnerTaxModels>.Ok(taxData, "Success");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error loading tax profile untuk Partner ID '{PartnerId}': {Message}", partnerId, ex.Message);
                return Result<PartnerTaxModels>.Fail("Error loading tax profile: " + ex.Message, "500");
            }
        }

        public async Task<Result<PartnerTaxModels>> SaveTaxAsync(PartnerTaxModels model)
        {
            try
            {
                var userId = await GetCurrentUserIdAsync();
                if (userId == null)
                {
                    _logger.LogWarning("Gagal menyimpan data pajak: User tidak terautentikasi.");
                    return Result<PartnerTaxModels>.Fail("User tidak terautentikasi.", "401");
                }

                await using var context = await _dbContextFactory.CreateDbContextAsync();
                // One timestamp serves as both the created and the updated value, so a new row
                // starts with equal times.
                var now = DateTime.Now;

                // The upsert is keyed by partner_id alone. Any primary key on the incoming model
                // plays no part in finding the row.
                var existing = await context.PartnerTaxes
                    .FirstOrDefaultAsync(x => x.partner_id == model.partner_id);

                if (existing == null)
                {
                    // On insert, the incoming object itself becomes the tracked entity, and its
                    // audit fields are overwritten with the current local time and the current
                    // user.
                    model.created_at = now;
                    model.created_by = userId;
                    model.updated_at = now;
                    model.updated_by = userId;

                    context.PartnerTaxes.Add(model);
                    _logger.LogInformation("Data pajak baru berhasil dibuat untuk Partner ID '{PartnerId}' oleh user '{UserId}'.", model.partner_id, userId);
                }
                else
                {
                    // Only these six fields are copied. created_at, created_by and partner_id on
                    // the stored row stay as they were.
                    existing.npwp = model.npwp;
                    existing.nik = model.nik;
                    existing.tax_name = model.tax_name;
                    existing.tax_address = model.tax_address;
                    existing.tax_type = model.tax_type;
                    existing.is_active = model.is_active;

                    existing.updated_at = now;
                    existing.updated_by = userId;

                    _logger.LogInformation("Data pajak untuk Partner ID '{PartnerId}' berhasil diperbarui oleh user '{UserId}'.", model.partner_id, userId);
                }

                await context.SaveChangesAsync();
                // Returns the row that was saved: the updated existing entity, or the inserted
                // model when no row existed.
                return Result<PartnerTaxModels>.Ok(existing ?? model, "Tax profile saved successfully.");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Database error saat menyimpan data pajak: {Message}", ex.Message);
                // The exception message is appended to the text returned to the caller.
                return Result<PartnerTaxModels>.Fail("Database error: " + ex.Message, "500");
            }
        }

        public async Task<Result> DeleteAsync(int partnerId)
        {
            try
            {
                var userId = await GetCurrentUserIdAsync();
                if (userId == null)
                {
                    _logger.LogWarning("Gagal menghapus data pajak: User tidak terautentikasi.");
                    return Result.Fail("User tidak terautentikasi.", "401");
                }

                await using var context = await _dbContextFactory.CreateDbContextAsync();
                var existing = await context.PartnerTaxes
                    .FirstOrDefaultAsync(x => x.partner_id == partnerId);

                if (existing == null)
                {
                    _logger.LogWarning("Gagal menghapus, Data pajak untuk Partner ID '{PartnerId}' tidak ditemukan.", partnerId);
                    return Result.Fail("Data pajak tidak ditemukan.", "404");
                }

                // The row is removed physically. The user ID is only written to the log, since no
                // row remains to hold it.
                context.PartnerTaxes.Remove(existing);
                await context.SaveChangesAsync();

                _logger.LogInformation("Data pajak untuk Partner ID '{PartnerId}' berhasil dihapus secara permanen oleh user '{UserId}'.", partnerId, userId);
                return Result.Ok("Tax profile deleted successfully.");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error deleting tax profile untuk Partner ID '{PartnerId}': {Message}", partnerId, ex.Message);
                return Result.Fail("Error deleting tax profile: " + ex.Message, "500");
            }
        }
    }
}
