/*
 * Lists partner license rows for one cabang_id and creates, updates and hard-deletes single
 * licenses through EF Core. Each method works in its own context from the factory, disposed on
 * return, so no tracking state links one call to the next. Writes resolve the current user's
 * NameIdentifier claim first and stop with "401" when it is missing; the id then fills the created
 * and updated audit fields. Failures inside a method come back as a Result with code "500"
 * carrying the exception message.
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
    public class PartnerLicenseServices
    {
        /// <summary>
        /// A context is created per method call and disposed at its end; none lives in a field.
        /// </summary>
        private readonly IDbContextFactory<AppDbContext> _dbContextFactory;
        /// <summary>
        /// Read only through GetCurrentUserIdAsync to obtain the acting user's id.
        /// </summary>
        private readonly CustomAuthenticationStateProvider _authProvider;
        private readonly ILogger<PartnerLicenseServices> _logger;

        public PartnerLicenseServices(IDbContextFactory<AppDbContext> dbContextFactory, CustomAuthenticationStateProvider authProvider, ILogger<PartnerLicenseServices> logger)
        {
            _dbContextFactory = dbContextFactory;
            _authProvider = authProvider;
            _logger = logger;
        }

        /// <summary>
        /// Returns null when no NameIdentifier claim exists, which the write methods report as
        /// "401".
        /// </summary>
        private async Task<string?> GetCurrentUserIdAsync()
        {
            var state = await _authProvider.GetAuthenticationStateAsync();
            return state.User.FindFirst(System.Security.Claims.ClaimTypes.NameIdentifier)?.Value;
        }

        /// <summary>
        /// Mengambil daftar lisensi berdasarkan Cabang ID tertentu.
        /// </summary>
        public async Task<Result<List<PartnerLicenseModels>>> GetByCabangIdAsync(int cabangId)
        {
            // There is no authentication check on reads. A cabangId with no licenses returns Ok
            // with an empty list.
            try
            {
                _logger.LogInformation("Mengambil daftar license untuk Cabang ID: {CabangId}", cabangId);
                await using var context = await _dbContextFactory.CreateDbContextAsync();

                var licenses = await context.PartnerLicenses
                    .Where(x => x.cabang_id == cabangId)
                    .ToListAsync();

                return Result<List<PartnerLicenseModels>>.Ok(licenses, "Success");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error loading licenses untuk Cabang ID '{CabangId}': {Message}", cabangId, ex.Message);
                return Result<List<PartnerLicenseModels>>.Fail("Error loading licenses: " + ex.Message, "500");
            }
        }

        /// <summary>
        /// Menambahkan data lisensi baru ke database.
        /// </summary>
        public async Task<Result<PartnerLicenseModels>> CreateAsync(PartnerLicenseModels model)
        {
            try
            {
                var userId = await GetCurrentUserIdAsync();
                // Because this check runs before the context is created, an unauthenticated caller
                // never reaches the database.
                if (userId == null) {
                    _logger.LogWarning("Gagal membuat license: User tidak terautentikasi.");
                    return Result<PartnerLicenseModels>.Fail("User tidak terautentikasi.", "401");
                }

                await using var context = await _dbContextFactory.CreateDbContextAsync();

                // Both audit times come from one reading of local server time, so created_at
                // equals updated_at on a new license. The caller's model is mutated and returned,
                // and it keeps these stamps even if the save throws.
                var now = DateTime.Now;
                model.created_at = now;
                model.created_by = userId;
                model.updated_at = now;
                model.updated_by = userId;

                context.PartnerLicenses.Add(model);
                await context.SaveChangesAsync();

                _logger.LogInformation("License baru berhasil dibuat oleh user '{UserId}'.", userId);
                return Result<PartnerLicenseModels>.Ok(model, "License created successfully.");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Database error saat membuat license: {Message}", ex.Message);
                return Result<PartnerLicenseModels>.Fail("Database error: " + ex.Message, "500");
            }
        }

        /// <summary>
        /// Memperbarui data lisensi yang sudah ada.
        /// </summary>
        public async Task<Result<PartnerLicenseModels>> UpdateAsync(PartnerLicenseModels model)
        {
            try
            {
                var userId = await GetCurrentUserIdAsync();
                if (userId == null) {
                    _logger.LogWarning("Gagal memperbarui license: User tidak terautentikasi.");
                    return Result<PartnerLicenseModels>.Fail("User tidak terautentikasi.", "401");
                }

                await using var context = await _dbContextFactory.CreateDbContextAsync();

                // FindAsync resolves model.license_id as the primary key; a null model throws here
                // and is caught as "500".
                var existing = await context.PartnerLicenses.FindAsync(model.license_id);
                if (existing == null) {
                    _logger.LogWarning("Gagal memperbarui, License dengan ID '{LicenseId}' tidak ditemukan.", model.license_id);
                    return Result<PartnerLicenseModels>.Fail("License not found.", "404");
                }

                // Update properties
                existing.license_no = model.license_no;
                existing.license_date = model.license_date;
                existing.license_expired = model.license_expired;
                existing.is_active = model.is_active;
                existing.updated_at = DateTime.Now;
                existing.updated_by = userId;

                // Only license_no, license_date, license_expired, is_active and the update audit
                // are copied, so cabang_id and the creation audit stay as stored. No check
                // compares license_date with license_expired; both are written as given.
                await context.SaveChangesAsync();

                _logger.LogInformation("License dengan ID '{LicenseId}' berhasil diperbarui oleh user '{UserId}'.", model.license_id, userId);
                // The tracked entity is returned, reflecting what was saved.
                return Result<PartnerLicenseModels>.Ok(existing, "License updated successfully.");
            }
            catch (Exception ex)
            {
                // The null-conditional access lets the error be logged even when model was null.
                _logger.LogError(ex, "Database error saat update license dengan ID '{LicenseId}': {Message}", model?.license_id, ex.Message);
                return Result<PartnerLicenseModels>.Fail("Database error: " + ex.Message, "500");
            }
        }

        /// <summary>
        /// Menghapus data lisensi berdasarkan ID (Hard Delete).
        /// </summary>
        public async Task<Result> DeleteAsync(int licenseId)
        {
            try
            {
                var userId = await GetCurrentUserIdAsync();
                if (userId == null) {
                    _logger.LogWarning("Gagal menghapus license: User tidak terautentikasi.");
                    return Result.Fail("User tidak terautentikasi.", "401");
                }

                await using var context = await _dbContextFactory.CreateDbContextAsync();

                var existing = await context.PartnerLicenses.FindAsync(licenseId);
                // A missing license yields "404" before any removal.
                if (existing == null) {
                    _logger.LogWarning("Gagal menghapus, License dengan ID '{LicenseId}' tidak ditemukan.", licenseId);
                    return Result.Fail("License not found.", "404");
                }

                // This is a hard delete: the row no longer exists after the save. The user id only
                // gates the call and is logged.
                context.PartnerLicenses.Remove(existing);
                await context.SaveChangesAsync();

                _logger.LogInformation("License dengan ID '{LicenseId}' berhasil dihapus secara permanen oleh user '{UserId}'.", licenseId, userId);
                return Result.Ok("License deleted successfully.");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error deleting license dengan ID '{LicenseId}': {Message}", licenseId, ex.Message);
                return Result.Fail("Error deleting license: " + ex.Message, "500");
            }
        }
    }
}
