/*
 * Lists partner contact rows for one cabang_id and creates, updates and hard-deletes single
 * contacts through EF Core. Each method creates and disposes its own context, so calls share no
 * tracked state. Create, update and delete first read the current user's NameIdentifier claim and
 * return "401" without opening a context when it is absent. Any exception inside a method becomes
 * a failed Result with code "500" and the exception message.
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
    public class PartnerContactServices
    {
        /// <summary>
        /// Gives each method its own context, which is disposed at method exit through await using.
        /// </summary>
        private readonly IDbContextFactory<AppDbContext> _dbContextFactory;
        /// <summary>
        /// Consulted only to find the current user id for audit columns and the write gate.
        /// </summary>
        private readonly CustomAuthenticationStateProvider _authProvider;
        private readonly ILogger<PartnerContactServices> _logger;

        public PartnerContactServices(IDbContextFactory<AppDbContext> dbContextFactory, CustomAuthenticationStateProvider authProvider, ILogger<PartnerContactServices> logger)
        {
            _dbContextFactory = dbContextFactory;
            _authProvider = authProvider;
            _logger = logger;
        }

        /// <summary>
        /// Returns null when the principal carries no NameIdentifier claim; callers map that to
        /// "401".
        /// </summary>
        private async Task<string?> GetCurrentUserIdAsync()
        {
            var state = await _authProvider.GetAuthenticationStateAsync();
            return state.User.FindFirst(System.Security.Claims.ClaimTypes.NameIdentifier)?.Value;
        }

        /// <summary>
        /// Mengambil daftar kontak berdasarkan Cabang ID tertentu.
        /// </summary>
        public async Task<Result<List<PartnerContactModels>>> GetByCabangIdAsync(int cabangId)
        {
            // Reads need no authenticated user. An unknown cabangId returns Ok with an empty list
            // rather than a failure.
            try
            {
                _logger.LogInformation("Mengambil daftar contact untuk Cabang ID: {CabangId}", cabangId);
                await using var context = await _dbContextFactory.CreateDbContextAsync();

                var contacts = await context.PartnerContacts
                    .Where(x => x.cabang_id == cabangId)
                    .ToListAsync();

                return Result<List<PartnerContactModels>>.Ok(contacts, "Success");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error loading contacts untuk Cabang ID '{CabangId}': {Message}", cabangId, ex.Message);
                return Result<List<PartnerContactModels>>.Fail("Error loading contacts: " + ex.Message, "500");
            }
        }

        /// <summary>
        /// Menambahkan data kontak baru ke database.
        /// </summary>
        public async Task<Result<PartnerContactModels>> CreateAsync(PartnerContactModels model)
        {
            try
            {
                var userId = await GetCurrentUserIdAsync();
                // The user check comes first, so a rejected call has no database side effects.
                if (userId == null) {
                    _logger.LogWarning("Gagal membuat contact: User tidak terautentikasi.");
                    return Result<PartnerContactModels>.Fail("User tidak terautentikasi.", "401");
                }

                await using var context = await _dbContextFactory.CreateDbContextAsync();

                // A single timestamp fills created_at and updated_at, making them equal on a new
                // contact; a later update moves only updated_at. The stamps go onto the caller's
                // object, which is also the value returned.
                var now = DateTime.Now;
                model.created_at = now;
                model.created_by = userId;
                model.updated_at = now;
                model.updated_by = userId;

                context.PartnerContacts.Add(model);
                await context.SaveChangesAsync();

                _logger.LogInformation("Contact baru berhasil dibuat oleh user '{UserId}'.", userId);
                return Result<PartnerContactModels>.Ok(model, "Contact created successfully.");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Database error saat membuat contact: {Message}", ex.Message);
                return Result<PartnerContactModels>.Fail("Database error: " + ex.Message, "500");
            }
        }

        /// <summary>
        /// Memperbarui data kontak yang sudah ada.
        /// </summary>
        public async Task<Result<PartnerContactModels>> UpdateAsync(PartnerContactModels model)
        {
            try
            {
                var userId = await GetCurrentUserIdAsync();
                if (userId == null) {
                    _logger.LogWarning("Gagal memperbarui contact: User tidak terautentikasi.");
                    return Result<PartnerContactModels>.Fail("User tidak terautentikasi.", "401");
                }

                await using var context = await _dbContextFactory.CreateDbContextAsync();

                // The lookup uses model.contact_id as the primary key value; a null model throws
                // here and is reported as "500" by the catch.
                var existing = await context.PartnerContacts.FindAsync(model.contact_id);
                if (existing == null) {
                    _logger.LogWarning("Gagal memperbarui, Contact dengan ID '{ContactId}' tidak ditemukan.", model.contact_id);
                    return Result<PartnerContactModels>.Fail("Contact not found.", "404");
                }

                // Update properties
                existing.contact_code = model.contact_code;
                existing.phone = model.phone;
                existing.mobile_phone = model.mobile_phone;
                existing.fax = model.fax;
                existing.email = model.email;
                existing.is_active = model.is_active;
                existing.updated_at = DateTime.Now;
                existing.updated_by = userId;

                // Only contact_code, phone, mobile_phone, fax, email, is_active and the update
                // audit change, so an incoming model cannot move a contact to another cabang_id or
                // rewrite its creation audit. Because existing is tracked, only the altered
                // columns are saved.
                await context.SaveChangesAsync();

                _logger.LogInformation("Contact dengan ID '{ContactId}' berhasil diperbarui oleh user '{UserId}'.", model.contact_id, userId);
                // Returns the stored entity with its updated values, not the model that was passed
                // in.
                return Result<PartnerContactModels>.Ok(existing, "Contact updated successfully.");
            }
            catch (Exception ex)
            {
                // The null-conditional access keeps the log call from throwing again when model
                // was null.
                _logger.LogError(ex, "Database error saat update contact dengan ID '{ContactId}': {Message}", model?.contact_id, ex.Message);
                return Result<PartnerContactModels>.Fail("Database error: " + ex.Message, "500");
            }
        }

        /// <summary>
        /// Menghapus data kontak berdasarkan ID (Hard Delete).
        /// </summary>
        public async Task<Result> DeleteAsync(int contactId)
        {
            try
            {
                var userId = await GetCurrentUserIdAsync();
                if (userId == null) {
                    _logger.LogWarning("Gagal menghapus contact: User tidak terautentikasi.");
                    return Result.Fail("User tidak terautentikasi.", "401");
                }

                await using var context = await _dbContextFactory.CreateDbContextAsync();

                var existing = await context.PartnerContacts.FindAsync(contactId);
                // An id with no row yields "404" and nothing is deleted.
                if (existing == null) {
                    _logger.LogWarning("Gagal menghapus, Contact dengan ID '{ContactId}' tidak ditemukan.", contactId);
                    return Result.Fail("Contact not found.", "404");
                }

                // The row is physically removed when the save succeeds. The user id is used only
                // for the gate and the log message.
                context.PartnerContacts.Remove(existing);
                await context.SaveChangesAsync();

                _logger.LogInformation("Contact dengan ID '{ContactId}' berhasil dihapus secara permanen oleh user '{UserId}'.", contactId, userId);
                return Result.Ok("Contact deleted successfully.");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error deleting contact dengan ID '{ContactId}': {Message}", contactId, ex.Message);
                return Result.Fail("Error deleting contact: " + ex.Message, "500");
            }
        }
    }
}
