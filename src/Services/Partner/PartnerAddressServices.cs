/*
 * Reads, creates, updates and deletes the partner address rows of a branch through the application
 * database context. Each public method opens its own context from the injected factory and
 * disposes it when the method ends, so no tracked entities are shared between calls. The three
 * writing methods first resolve the signed-in user through GetCurrentUserIdAsync and stop with a
 * 401 result when there is none; the read needs no user. Every outcome, including a caught
 * exception, comes back to the caller as a Result carrying a message and a status code string such
 * as "404" or "500" rather than being thrown.
 */
using CreditLife.Common;
using CreditLife.Data;
using CreditLife.Models.Partner;
using CreditLife.Services.Auth;
using Microsoft.EntityFrameworkCore;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;

namespace CreditLife.Services.Partner
{
    public class PartnerAddressServices
    {
        /// <summary>
        /// A factory rather than one injected context, so each method below works on a fresh,
        /// short-lived context of its own.
        /// </summary>
        private readonly IDbContextFactory<AppDbContext> _dbContextFactory;
        private readonly CustomAuthenticationStateProvider _authProvider;
        private readonly ILogger<PartnerAddressServices> _logger;

        public PartnerAddressServices(
            IDbContextFactory<AppDbContext> dbContextFactory,
            CustomAuthenticationStateProvider authProvider,
            ILogger<PartnerAddressServices> logger)
        {
            _dbContextFactory = dbContextFactory;
            _authProvider = authProvider;
            _logger = logger;
        }

        /// <summary>
        /// Returns the value of the NameIdentifier claim from the current authentication state, or
        /// null when the principal carries no such claim, as an anonymous user does; the writing
        /// methods treat null as "not signed in".
        /// </summary>
        private async Task<string?> GetCurrentUserIdAsync()
        {
            var authState = await _authProvider.GetAuthenticationStateAsync();
            return authState.User.FindFirst(ClaimTypes.NameIdentifier)?.Value;
        }

        /// <summary>
        /// Returns every address whose cabang_id equals the argument, active or not, in whatever
        /// order the database gives; an unknown branch id yields Ok with an empty list, not a 404.
        /// </summary>
        public async Task<Result<List<PartnerAddressModels>>> GetAddressesByCabangIdAsync(int cabangId)
        {
            try
            {
                _logger.LogInformation("Mengambil daftar alamat untuk Cabang ID: {CabangId}", cabangId);
                using var context = await _dbContextFactory.CreateDbContextAsync();
                var addresses = await context.PartnerAddresses
                    .Where(x => x.cabang_id == cabangId)
                    .ToListAsync();
                return Result<List<PartnerAddressModels>>.Ok(addresses, "Success");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error loading addresses untuk Cabang ID '{CabangId}': {Message}", cabangId, ex.Message);
                // The exception text is passed into the failure message, so the caller sees the
                // underlying database error.
                return Result<List<PartnerAddressModels>>.Fail($"Error loading addresses: {ex.Message}", "500");
            }
        }

        /// <summary>
        /// Stamps the caller's model with the current user and time, inserts it and returns that
        /// same instance; if address_id is generated by the database, EF Core sets it on the
        /// returned model during the save.
        /// </summary>
        public async Task<Result<PartnerAddressModels>> CreateAddressAsync(PartnerAddressModels model)
        {
            try
            {
                var userId = await GetCurrentUserIdAsync();
                if (userId == null)
                {
                    _logger.LogWarning("Gagal membuat address: User tidak terautentikasi.");
                    return Result<PartnerAddressModels>.Fail("User tidak terautentikasi.", "401");
                }

                using var context = await _dbContextFactory.CreateDbContextAsync();
                // One clock reading feeds both stamps, so a new row has created_at equal to
                // updated_at; DateTime.Now is the server's local time.
                var now = DateTime.Now;
                model.created_at = now;
                model.created_by = userId;
                model.updated_at = now;
                model.updated_by = userId;

                // Apart from the four stamps, every field is inserted exactly as the caller set
                // it.
                context.PartnerAddresses.Add(model);
                await context.SaveChangesAsync();
                _logger.LogInformation("Address baru berhasil dibuat oleh user '{UserId}'.", userId);
                return Result<PartnerAddressModels>.Ok(model, "Address created successfully.");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Database error saat membuat address: {Message}", ex.Message);
                return Result<PartnerAddressModels>.Fail($"Database error: {ex.Message}", "500");
            }
        }

        /// <summary>
        /// Only the address fields, is_active and the update stamps are copied onto the stored row. cabang_id
        /// and the created stamps keep their stored values, so an address cannot be moved to
        /// another branch through this call.
        /// </summary>
        public async Task<Result<PartnerAddressModels>> UpdateAddressAsync(PartnerAddressModels model)
        {
            try
            {
                var userId = await GetCurrentUserIdAsync();
                if (userId == null)
                {
                    _logger.LogWarning("Gagal memperbarui address: User tidak terautentikasi.");
                    return Result<PartnerAddressModels>.Fail("User tidak terautentikasi.", "401");
                }

                using var context = await _dbContextFactory.CreateDbContextAsync();
                // FindAsync looks the row up by primary key; if model itself is null, reading
                // address_id throws here and the catch below handles it.
                var existing = await context.PartnerAddresses.FindAsync(model.address_id);
                if (existing == null)
                {
                    _logger.LogWarning("Gagal memperbarui, Address dengan ID '{AddressId}' tidak ditemukan.", model.address_id);
                    return Result<PartnerAddressModels>.Fail("Address not found.", "404");
                }

                // Copying onto the tracked entity lets EF Core detect which columns actually
                // changed, so SaveChangesAsync writes only those instead of overwriting the row
                // from the caller's object.
                existing.country_code = model.country_code;
                existing.province = model.province;
                existing.city = model.city;
                existing.area = model.area;
                existing.zip_code = model.zip_code;
                existing.address_line1 = model.address_line1;
                existing.address_line2 = model.address_line2;
                existing.address_line3 = model.address_line3;
                existing.is_active = model.is_active;
                existing.updated_at = DateTime.Now;
                existing.updated_by = userId;

                await context.SaveChangesAsync();
                _logger.LogInformation("Address dengan ID '{AddressId}' berhasil diperbarui oleh user '{UserId}'.", model.address_id, userId);
                // The tracked row is returned, not the caller's model, so cabang_id and the
                // created stamps show the stored values.
                return Result<PartnerAddressModels>.Ok(existing, "Address updated successfully.");
            }
            catch (Exception ex)
            {
                // The null-conditional keeps this log call from throwing again when the failure
                // came from a null model.
                _logger.LogError(ex, "Database error saat update address dengan ID '{AddressId}': {Message}", model?.address_id, ex.Message);
                return Result<PartnerAddressModels>.Fail($"Database error: {ex.Message}", "500");
            }
        }

        /// <summary>
        /// Removes the row outright; the user id must be present but serves only the log entry,
        /// since nothing is left to stamp.
        /// </summary>
        public async Task<Result> DeleteAddressAsync(int addressId)
        {
            try
            {
                var userId = await GetCurrentUserIdAsync();
                if (userId == null)
                {
                    _logger.LogWarning("Gagal menghapus address: User tidak terautentikasi.");
                    return Result.Fail("User tidak terautentikasi.", "401");
                }

                using var context = await _dbContextFactory.CreateDbContextAsync();
                // An unknown id returns 404 before any delete is attempted.
                var addr = await context.PartnerAddresses.FindAsync(addressId);
                if (addr == null)
                {
                    _logger.LogWarning("Gagal menghapus, Address dengan ID '{AddressId}' tidak ditemukan.", addressId);
                    return Result.Fail("Address not found.", "404");
                }

                context.PartnerAddresses.Remove(addr);
                await context.SaveChangesAsync();
                _logger.LogInformation("Address dengan ID '{AddressId}' berhasil dihapus secara permanen oleh user '{UserId}'.", addressId, userId);
                return Result.Ok("Address deleted successfully.");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error deleting address dengan ID '{AddressId}': {Message}", addressId, ex.Message);
                return Result.Fail($"Error deleting address: {ex.Message}", "500");
            }
        }
    }
}
