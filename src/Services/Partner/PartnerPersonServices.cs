/*
 * Reads, saves and deletes the one individual-profile row tied to a partner, found by partner_id.
 * Each public method opens its own database context from the factory and disposes it before
 * returning, so no tracked entities carry over between calls. Save and delete first resolve the
 * signed-in user's name-identifier claim and return a 401 result when it is absent. Save then
 * inserts or updates, depending on whether a row for that partner_id exists, and stamps audit
 * fields with that user. Exceptions are caught, logged and returned as Result failures with code
 * 500.
 */
using CreditLife.Common;
using CreditLife.Data;
using CreditLife.Models.Partner;
using CreditLife.Services.Auth;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.EntityFrameworkCore;
using Serilog;
using System.Security.Claims;

namespace CreditLife.Services.Partner
{
    public class PartnerPersonServices
    {
        /// <summary>
        /// A factory rather than a shared context: every method creates and disposes its own, so
        /// concurrent calls never share change tracking.
        /// </summary>
        private readonly IDbContextFactory<AppDbContext> _dbContextFactory;
        private readonly CustomAuthenticationStateProvider _authProvider;
        private readonly ILogger<PartnerPersonServices> _logger;

        public PartnerPersonServices(
            IDbContextFactory<AppDbContext> dbContextFactory,
            CustomAuthenticationStateProvider authProvider,
            ILogger<PartnerPersonServices> logger)
        {
            _dbContextFactory = dbContextFactory;
            _authProvider = authProvider;
            _logger = logger;
        }

        // Mengambil User ID dari Auth Provider
        private async Task<string?> GetCurrentUserIdAsync()
        {
            // Awaited on every call rather than cached, so each save or delete stamps the identity
            // that is current at that moment.
            var authState = await _authProvider.GetAuthenticationStateAsync();
            // The claim is the standard name-identifier type; a principal without it yields
            // null, which every write path treats as unauthenticated.
            return authState.User.FindFirst(ClaimTypes.NameIdentifier)?.Value;
        }

        // Mengambil profil perorangan berdasarkan ID Partner
        public async Task<Result<PartnerPersonModels>> GetByPartnerIdAsync(int partnerId)
        {
            try
            {
                _logger.LogInformation("Mengambil data profil perorangan untuk Partner ID: {PartnerId}", partnerId);
                await using var context = await _dbContextFactory.CreateDbContextAsync();
                // FirstOrDefaultAsync yields the first match or null, so the code treats
                // partner_id as identifying at most one profile.
                var person = await context.PartnerPersons
                    .FirstOrDefaultAsync(x => x.partner_id == partnerId);

                if (person == null)
                {
                    _logger.LogWarning("Data profil perorangan untuk Partner ID '{PartnerId}' tidak ditemukan.", partnerId);
                    // A missing profile is reported as a failed result with code 404 rather than
                    // as a null value or an exception.
                    return Result<PartnerPersonModels>.Fail("Data profil perorangan tidak ditemukan.", "404");
                }

                return Result<PartnerPersonModels>.Ok(person, "Success");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error loading person profile untuk Partner ID '{PartnerId}': {Message}", partnerId, ex.Message);
                return Result<PartnerPersonModels>.Fail($"Error loading person profile: {ex.Message}", "500");
            }
        }

        // Menyimpan / Memperbarui profil perorangan
        public async Task<Result<PartnerPersonModels>> SaveProfileAsync(PartnerPersonModels model)
        {
            try
            {

                // This lookup sits inside the try, so a failure while reading the auth state
                // becomes a 500 result here; in PartnerServices the same lookup runs before the
                // try.
                var userId = await GetCurrentUserIdAsync();
                if (userId == null)
                {
                    _logger.LogWarning("Gagal menyimpan profil perorangan: User tidak terautentikasi.");
                    return Result<PartnerPersonModels>.Fail("User tidak terautentikasi.", "401");
                }

                await using var context = await _dbContextFactory.CreateDbContextAsync();

                // One timestamp serves the whole save, so on insert created_at and updated_at hold
                // exactly the same value.
                var now = DateTime.Now;
                // Existence is checked by partner_id, so saving a profile for a partner that
                // already has one updates that row instead of adding a second.
                var existing = await context.PartnerPersons
                    .FirstOrDefaultAsync(x => x.partner_id == model.partner_id);

                if (existing == null)
                {
                    // Insert
                    model.created_at = now;
                    model.created_by = userId;
                    model.updated_at = now;
                    model.updated_by = userId;
                    // The caller's object itself becomes the tracked entity, so its audit fields
                    // are overwritten and, after SaveChanges, EF writes any database-generated
                    // values back onto it.
                    context.PartnerPersons.Add(model);

                    _logger.LogInformation("Profil perorangan baru berhasil dibuat untuk Partner ID '{PartnerId}' oleh user '{UserId}'.", model.partner_id, userId);
                }
                else
                {
                    // Update
                    existing.gender = model.gender;
                    // The values are copied field by field onto the tracked row, so partner_id,
                    // created_at and created_by keep their stored values.
                    existing.birth_date = model.birth_date;
                    existing.birth_place = model.birth_place;
                    existing.marital_status = model.marital_status;
                    existing.religion = model.religion;
                    existing.citizenship = model.citizenship;
                    existing.employment = model.employment;
                    existing.id_card_type = model.id_card_type;
                    existing.id_card_number = model.id_card_number;
                    existing.id_card_expired = model.id_card_expired;
                    existing.mother_name = model.mother_name;
                    existing.job_title = model.job_title;
                    existing.is_active = model.is_active;
                    existing.updated_at = now;
                    existing.updated_by = userId;

                    _logger.LogInformation("Profil perorangan untuk Partner ID '{PartnerId}' berhasil diperbarui oleh user '{UserId}'.", model.partner_id, userId);
                }

                await context.SaveChangesAsync();
                // Both branches return the caller's model: on insert it is the saved entity, while
                // on update the changes went to existing and the returned object keeps whatever
                // audit values the caller supplied.
                return Result<PartnerPersonModels>.Ok(model, "Profile saved successfully.");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Database error saat menyimpan profil perorangan: {Message}", ex.Message);
                return Result<PartnerPersonModels>.Fail($"Database error: {ex.Message}", "500");
            }
        }

        // Hapus profil perorangan
        public async Task<Result> DeleteAsync(int partnerId)
        {
            try
            {
                var userId = await GetCurrentUserIdAsync();
                if (userId == null)
                {
                    _logger.LogWarning("Gagal menghapus profil perorangan: User tidak terautentikasi.");
                    return Result.Fail("User tidak terautentikasi.", "401");
                }

                await using var context = await _dbContextFactory.CreateDbContextAsync();

                var person = await context.PartnerPersons
                    .FirstOrDefaultAsync(x => x.partner_id == partnerId);

                if (person == null)
                {
                    _logger.LogWarning("Gagal menghapus, Data profil perorangan untuk Partner ID '{PartnerId}' tidak ditemukan.", partnerId);
                    return Result.Fail("Data profil perorangan tidak ditemukan.", "404");
                }

                // This is a hard delete: the row is removed, not flagged inactive through
                // is_active.
                context.PartnerPersons.Remove(person);
                await context.SaveChangesAsync();

                _logger.LogInformation("Profil perorangan untuk Partner ID '{PartnerId}' berhasil dihapus secara permanen oleh user '{UserId}'.", partnerId, userId);
                return Result.Ok("Profile deleted successfully.");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error deleting person profile untuk Partner ID '{PartnerId}': {Message}", partnerId, ex.Message);
                return Result.Fail($"Error deleting person profile: {ex.Message}", "500");
            }
        }
    }
}
