/*
 * Lists partner consent rows for one cabang_id and creates, updates and hard-deletes single rows
 * through EF Core. Every method opens its own short-lived context from the factory and disposes it
 * before returning, so no tracked entities carry over between calls. Each write first resolves the
 * caller's NameIdentifier claim through GetCurrentUserIdAsync and returns a "401" result when it
 * is missing; otherwise that id fills the audit columns. Exceptions are caught in each method and
 * returned as failed results with code "500" and the exception message, so callers check the
 * Result instead of catching.
 */
using CreditLife.Common;
using CreditLife.Data;
using CreditLife.Models.Partner;
using CreditLife.Services.Auth;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace CreditLife.Services.Partner
{
    public class PartnerConsentServices
    {
        /// <summary>
        /// Used to create a fresh context in each method; no context is kept in a field.
        /// </summary>
        private readonly IDbContextFactory<AppDbContext> _dbContextFactory;
        /// <summary>
        /// Read only by GetCurrentUserIdAsync, which supplies both the write gate and the audit
        /// user id.
        /// </summary>
        private readonly CustomAuthenticationStateProvider _authProvider;
        private readonly ILogger<PartnerConsentServices> _logger;

        public PartnerConsentServices(IDbContextFactory<AppDbContext> dbContextFactory, CustomAuthenticationStateProvider authProvider, ILogger<PartnerConsentServices> logger)
        {
            _dbContextFactory = dbContextFactory;
            _authProvider = authProvider;
            _logger = logger;
        }

        /// <summary>
        /// Returns the NameIdentifier claim value, or null when the principal has no such claim, as
        /// with an anonymous user; the write methods treat null as unauthenticated.
        /// </summary>
        private async Task<string?> GetCurrentUserIdAsync()
        {
            var state = await _authProvider.GetAuthenticationStateAsync();
            return state.User.FindFirst(System.Security.Claims.ClaimTypes.NameIdentifier)?.Value;
        }

        /// <summary>
        /// Mengambil daftar consent berdasarkan Cabang ID tertentu.
        /// </summary>
        public async Task<Result<List<PartnerConsentModels>>> GetByCabangIdAsync(int cabangId)
        {
            // Reads skip the user check, so they work without an authenticated user. A branch with
            // no consents gives an Ok result holding an empty list, not a failure.
            try
            {
                _logger.LogInformation("Mengambil daftar consent untuk Cabang ID: {CabangId}", cabangId);
                await using var context = await _dbContextFactory.CreateDbContextAsync();

                // The filter runs in the database, and the returned entities belong to a context
                // that is disposed at method exit, so later edits to them are not tracked.
                var consents = await context.PartnerConsents
                    .Where(x => x.cabang_id == cabangId)
                    .ToListAsync();

                return Result<List<PartnerConsentModels>>.Ok(consents, "Success");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error loading consents untuk Cabang ID '{CabangId}': {Message}", cabangId, ex.Message);
                return Result<List<PartnerConsentModels>>.Fail("Error loading consents: " + ex.Message, "500");
            }
        }

        /// <summary>
        /// Menambahkan data consent baru.
        /// </summary>
        public async Task<Result<PartnerConsentModels>> CreateAsync(PartnerConsentModels model)
        {
            try
            {
                var userId = await GetCurrentUserIdAsync();
                // This check runs before any context is created, so an unauthenticated call never
                // touches the database.
                if (userId == null) {
                    _logger.LogWarning("Gagal membuat consent: User tidak terautentikasi.");
                    return Result<PartnerConsentModels>.Fail("User tidak terautentikasi.", "401");
                }

                await using var context = await _dbContextFactory.CreateDbContextAsync();

                // Both timestamps take one value, so a new row has created_at equal to updated_at;
                // DateTime.Now is local server time. The caller's instance is stamped in place, so
                // it keeps these values even if the save below throws.
                var now = DateTime.Now;
                model.created_at = now;
                model.created_by = userId;
                model.updated_at = now;
                model.updated_by = userId;

                context.PartnerConsents.Add(model);
                await context.SaveChangesAsync();

                _logger.LogInformation("Consent baru berhasil dibuat oleh user '{UserId}'.", userId);
                return Result<PartnerConsentModels>.Ok(model, "Consent created successfully.");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Database error saat membuat consent: {Message}", ex.Message);
                return Result<PartnerConsentModels>.Fail("Database error: " + ex.Message, "500");
            }
        }

        /// <summary>
        /// Memperbarui data consent yang ada.
        /// </summary>
        public async Task<Result<PartnerConsentModels>> UpdateAsync(PartnerConsentModels model)
        {
            try
            {
                var userId = await GetCurrentUserIdAsync();
                if (userId == null) {
                    _logger.LogWarning("Gagal memperbarui consent: User tidak terautentikasi.");
                    return Result<PartnerConsentModels>.Fail("User tidak terautentikasi.", "401");
                }

                await using var context = await _dbContextFactory.CreateDbContextAsync();

                // FindAsync looks the row up by primary key using model.consent_id. A null model
                // throws here and ends in the catch with a "500" result.
                var existing = await context.PartnerConsents.FindAsync(model.consent_id);
                if (existing == null) {
                    _logger.LogWarning("Gagal memperbarui, Consent dengan ID '{ConsentId}' tidak ditemukan.", model.consent_id);
                    return Result<PartnerConsentModels>.Fail("Consent not found.", "404");
                }

                // Update properties
                existing.consent_data_processing = model.consent_data_processing;
                existing.consent_third_party = model.consent_third_party;
                existing.consent_marketing = model.consent_marketing;
                existing.consent_date = model.consent_date;
                existing.is_active = model.is_active;
                existing.updated_at = DateTime.Now;
                existing.updated_by = userId;

                // Only the consent flags, consent_date, is_active and the update audit are copied,
                // so cabang_id, created_at and created_by keep their stored values whatever the
                // incoming model holds. The entity is tracked by this context, so the save writes
                // only the changed columns.
                await context.SaveChangesAsync();

                _logger.LogInformation("Consent dengan ID '{ConsentId}' berhasil diperbarui oleh user '{UserId}'.", model.consent_id, userId);
                // The returned value is the tracked entity, not the caller's model.
                return Result<PartnerConsentModels>.Ok(existing, "Consent updated successfully.");
            }
            catch (Exception ex)
            {
                // The null-conditional access lets logging run even when a null model caused the
                // exception.
                _logger.LogError(ex, "Database error saat update consent dengan ID '{ConsentId}': {Message}", model?.consent_id, ex.Message);
                return Result<PartnerConsentModels>.Fail("Database error: " + ex.Message, "500");
            }
        }

        /// <summary>
        /// Menghapus data consent berdasarkan ID (Hard Delete).
        /// </summary>
        public async Task<Result> DeleteAsync(int consentId)
        {
            try
            {
                var userId = await GetCurrentUserIdAsync();
                if (userId == null) {
                    _logger.LogWarning("Gagal menghapus consent: User tidak terautentikasi.");
                    return Result.Fail("User tidak terautentikasi.", "401");
                }

                await using var context = await _dbContextFactory.CreateDbContextAsync();

                var existing = await context.PartnerConsents.FindAsync(consentId);
                // A missing id returns "404" before anything is removed.
                if (existing == null) {
                    _logger.LogWarning("Gagal menghapus, Consent dengan ID '{ConsentId}' tidak ditemukan.", consentId);
                    return Result.Fail("Consent not found.", "404");
                }

                // This is a hard delete: the row is gone once the save succeeds. userId only gates
                // the call and appears in the log.
                context.PartnerConsents.Remove(existing);
                await context.SaveChangesAsync();

                _logger.LogInformation("Consent dengan ID '{ConsentId}' berhasil dihapus secara permanen oleh user '{UserId}'.", consentId, userId);
                return Result.Ok("Consent deleted successfully.");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error deleting consent dengan ID '{ConsentId}': {Message}", consentId, ex.Message);
                return Result.Fail("Error deleting consent: " + ex.Message, "500");
            }
        }
    }
}
