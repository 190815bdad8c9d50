/*
 * Keeps one company profile per partner, looked up by partner_id rather than by the profile's own
 * key, and offers read, save and delete operations over it through Entity Framework Core. Reads
 * return "404" when the partner has no profile, and SaveProfileAsync inserts or updates depending
 * on whether a row for that partner already exists. Every method opens and disposes its own
 * context. Write methods require a user id from the authentication state and stamp it into audit
 * columns. Exceptions become a "500" Result carrying the exception message.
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
    public class PartnerCompanyServices
    {
        private readonly IDbContextFactory<AppDbContext> _dbContextFactory;
        private readonly CustomAuthenticationStateProvider _authProvider;
        private readonly ILogger<PartnerCompanyServices> _logger;

        public PartnerCompanyServices(
            IDbContextFactory<AppDbContext> dbContextFactory,
            CustomAuthenticationStateProvider authProvider,
            ILogger<PartnerCompanyServices> logger)
        {
            _dbContextFactory = dbContextFactory;
            _authProvider = authProvider;
            _logger = logger;
        }

        // --- Helper untuk mengambil UserId dari Token ---
        private async Task<string?> GetCurrentUserIdAsync()
        {
            // Returns the name-identifier claim value, or null when the current principal lacks
            // it; each write method below answers "401" on null without touching the database.
            var authState = await _authProvider.GetAuthenticationStateAsync();
            return authState.User.FindFirst(ClaimTypes.NameIdentifier)?.Value;
        }

        // --- GET By Partner ID ---
        public async Task<Result<PartnerCompanyModels>> GetByPartnerIdAsync(int partnerId)
        {
            try
            {
                _logger.LogInformation("Mengambil data profil perusahaan untuk Partner ID: {PartnerId}", partnerId);
                await using var context = await _dbContextFactory.CreateDbContextAsync();
                
                // No ordering is applied, so if several rows shared a partner_id, whichever the
                // database yields first would be returned.
                var data = await context.PartnerCompanies
                    .FirstOrDefaultAsync(x => x.partner_id == partnerId);
                    
                if (data == null)
                {
                    _logger.LogWarning("Data perusahaan untuk Partner ID '{PartnerId}' tidak ditemukan.", partnerId);
                    return Result<PartnerCompanyModels>.Fail("Data perusahaan tidak ditemukan.", "404");
                }
                    
                return Result<PartnerCompanyModels>.Ok(data, "Success");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error loading company profile untuk Partner ID '{PartnerId}': {Message}", partnerId, ex.Message);
                return Result<PartnerCompanyModels>.Fail("Error loading company profile: " + ex.Message, "500");
            }
        }

        // --- POST / PUT (Upsert) ---
        public async Task<Result<PartnerCompanyModels>> SaveProfileAsync(PartnerCompanyModels model)
        {
            try
            {
                var userId = await GetCurrentUserIdAsync();
                if (userId == null) 
                {
                    _logger.LogWarning("Gagal menyimpan profil perusahaan: User tidak terautentikasi.");
                    return Result<PartnerCompanyModels>.Fail("User tidak terautentikasi.", "401");
                }

                await using var context = await _dbContextFactory.CreateDbContextAsync();
                // One timestamp serves both paths, so on insert created_at and updated_at match
                // exactly.
                var now = DateTime.Now;
                
                // Whether this call inserts or updates is decided only by partner_id, and any key
                // value on the incoming model is not consulted. Example: the first save for
                // partner 7 inserts; a later save for partner 7 updates that same row and leaves
                // its created_at and created_by as first written.
                var existing = await context.PartnerCompanies.FirstOrDefaultAsync(x => x.partner_id == model.partner_id);
                if (existing == null)
                {
                    // CREATE (POST)
                    model.created_at = now;
                    model.created_by = userId;
                    model.updated_at = now;
                    model.updated_by = userId;
                    // Nothing is written until SaveChangesAsync below, so this success message and
                    // the one on the update path are logged before the save; a failing save leaves
                    // that line followed by the error entry.
                    context.PartnerCompanies.Add(model);
                    _logger.LogInformation("Profil perusahaan baru berhasil dibuat untuk Partner ID '{PartnerId}' oleh user '{UserId}'.", model.partner_id, userId);
                }
                else
                {
                    // UPDATE (PUT)
                    // Update field spesifik
                    existing.company_group = model.company_group;
                    // Seven business fields are copied; partner_id and the created audit fields
                    // stay as stored, and other values on the incoming model are ignored.
                    existing.company_type = model.company_type;
                    existing.business_license_no = model.business_license_no;
                    existing.business_license_place = model.business_license_place;
                    existing.business_license_date = model.business_license_date;
                    existing.annual_income = model.annual_income;
                    existing.source_of_income = model.source_of_income;
                    
                    // Update metadata
                    existing.updated_at = now;
                    existing.updated_by = userId;
                    _logger.LogInformation("Profil perusahaan untuk Partner ID '{PartnerId}' berhasil diperbarui oleh user '{UserId}'.", model.partner_id, userId);
                }

                // One save commits whichever path ran; on the update path only the tracked
                // existing row carries changes.
                await context.SaveChangesAsync();
                // Returns the saved entity: the stored row on the update path, else the added model.
                return Result<PartnerCompanyModels>.Ok(existing ?? model, "Profile saved successfully.");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Database error saat menyimpan profil perusahaan: {Message}", ex.Message);
                return Result<PartnerCompanyModels>.Fail("Database error: " + ex.Message, "500");
            }
        }

        // --- DELETE ---
        public async Task<Result> DeleteAsync(int partnerId)
        {
            try
            {
                var userId = await GetCurrentUserIdAsync();
                if (userId == null) 
                {
                    _logger.LogWarning("Gagal menghapus profil perusahaan: User tidak terautentikasi.");
                    return Result.Fail("User tidak terautentikasi.", "401");
                }

                await using var context = await _dbContextFactory.CreateDbContextAsync();
                // Deletes by partner_id, not by profile id, matching the one-profile-per-partner
                // lookup used by the other methods.
                var existing = await context.PartnerCompanies.FirstOrDefaultAsync(x => x.partner_id == partnerId);
                
                if (existing == null) 
                {
                    _logger.LogWarning("Gagal menghapus, Data perusahaan untuk Partner ID '{PartnerId}' tidak ditemukan.", partnerId);
                    return Result.Fail("Data perusahaan tidak ditemukan.", "404");
                }

                // The row is removed outright, so a later GetByPartnerIdAsync for this partner
                // returns "404" and a later SaveProfileAsync creates a fresh profile.
                context.PartnerCompanies.Remove(existing);
                await context.SaveChangesAsync();

                _logger.LogInformation("Profil perusahaan untuk Partner ID '{PartnerId}' berhasil dihapus secara permanen oleh user '{UserId}'.", partnerId, userId);
                return Result.Ok("Profile deleted successfully.");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error deleting company profile untuk Partner ID '{PartnerId}': {Message}", partnerId, ex.Message);
                return Result.Fail("Error deleting company profile: " + ex.Message, "500");
            }
        }
    }
}
