/*
 * Lists, looks up, creates, edits and toggles partner records, each method using its own
 * short-lived database context from the factory. The three write methods resolve the signed-in
 * user's name-identifier claim before their try block. When that claim is missing they return a
 * 401 result; otherwise they stamp updated_by, and also created_by on insert, with it. Failure
 * handling differs by method: the active list swallows errors into an empty list, the code lookup
 * lets exceptions propagate, and the rest return Result failures carrying a status-like code
 * string.
 */
using CreditLife.Data;
using CreditLife.Helpers;
using CreditLife.Models.Partner;
using CreditLife.Services.Auth;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.EntityFrameworkCore;
using Serilog;
using System.Security.Claims;

namespace CreditLife.Services.Partner
{
    public class PartnerServices
    {
        /// <summary>
        /// Each call creates a fresh context, so an entity returned by one method is not tracked by
        /// any other.
        /// </summary>
        private readonly IDbContextFactory<AppDbContext> _dbContextFactory;
        private readonly CustomAuthenticationStateProvider _authProvider;

        private readonly ILogger<PartnerServices> _logger;

        public PartnerServices(
            IDbContextFactory<AppDbContext> dbContextFactory,
            CustomAuthenticationStateProvider authProvider,
            ILogger<PartnerServices> logger)
        {
            _dbContextFactory = dbContextFactory;
            _authProvider = authProvider;
            _logger = logger;
        }

        /// <summary>
        /// Returns only active partners, oldest first. On any exception it logs and returns an
        /// empty list, so an error looks the same to the caller as having no active partners.
        /// </summary>
        public async Task<List<PartnerModels>> GetAllPartnersAsync()
        {
            try
            {
                _logger.LogInformation("Mengambil seluruh daftar partner aktif untuk dropdown.");
                await using var context = await _dbContextFactory.CreateDbContextAsync();
                // AsNoTracking fits here because the entities outlive the disposed context and are
                // never saved through it, so change tracking would go unused.
                return await context.Partners
                            .AsNoTracking()
                            .Where(p => p.is_active)
                            .OrderBy(p => p.created_at)
                            .ToListAsync();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Gagal mengambil daftar partner aktif: {Message}", ex.Message);
                return new List<PartnerModels>();
            }
        }

        /// <summary>
        /// There is no try block: database errors propagate to the caller, and a code with no match
        /// returns null. The equality check runs in the database, so case sensitivity follows the
        /// column's collation.
        /// </summary>
        public async Task<PartnerModels?> GetPartnerByCodeWithDetailsAsync(string partner_code)
        {
            _logger.LogInformation("Mencari partner berdasarkan kode: {PartnerCode}", partner_code);
            await using var context = await _dbContextFactory.CreateDbContextAsync();
            return await context.Partners
                .FirstOrDefaultAsync(p => p.partner_code == partner_code);
        }

        /// <summary>
        /// Unlike GetAllPartnersAsync, this includes inactive partners and orders them newest
        /// first.
        /// </summary>
        public async Task<Result<List<PartnerModels>>> GetFullPartnerListAsync()
        {
            try
            {
                _logger.LogInformation("Mengambil seluruh daftar lengkap partner.");
                await using var context = await _dbContextFactory.CreateDbContextAsync();
                var list = await context.Partners
                    .AsNoTracking()
                    .OrderByDescending(p => p.created_at)
                    .ToListAsync();
                return Result<List<PartnerModels>>.Ok(list, "Data berhasil dimuat");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Gagal mengambil data partner: {Message}", ex.Message);
                return Result<List<PartnerModels>>.Fail("Gagal mengambil data: " + ex.Message, "500");
            }
        }

        public async Task<Result> CreatePartnerAsync(PartnerModels model)
        {
            // Read outside the try, so an exception from the auth provider reaches the caller
            // instead of becoming a 500 result.
            var userId = await GetCurrentUserIdAsync();
            if (userId == null)
            {
                _logger.LogWarning("Gagal membuat partner: User tidak terautentikasi.");
                return Result.Fail("User tidak terautentikasi.", "401");
            }

            try
            {
                await using var context = await _dbContextFactory.CreateDbContextAsync();

                // Validasi code unik
                var isDuplicate = await context.Partners.AnyAsync(p => p.partner_code == model.partner_code);
                // A code that is already present stops the method with a 409 result before
                // anything is added to the context.
                if (isDuplicate)
                {
                    _logger.LogWarning("Gagal membuat partner baru, kode '{PartnerCode}' sudah terdaftar.", model.partner_code);
                    return Result.Fail("Kode partner sudah terdaftar.", "409");
                }

                // DateTime.Now is read twice, so created_at and updated_at can differ by the time
                // between the two calls; the person-profile save uses a single reading for both.
                model.created_at = DateTime.Now;
                model.created_by = userId;
                model.updated_at = DateTime.Now;
                model.updated_by = userId;

                // The caller's model becomes the tracked entity and is inserted as given, apart
                // from the four audit fields set above.
                context.Partners.Add(model);
                await context.SaveChangesAsync();

                _logger.LogInformation("Partner '{PartnerCode}' berhasil ditambahkan oleh user '{UserId}'.", model.partner_code, userId);
                return Result.Ok("Partner berhasil ditambahkan");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Gagal simpan partner '{PartnerCode}': {Message}", model?.partner_code, ex.Message);
                return Result.Fail("Gagal simpan partner: " + ex.Message, "500");
            }
        }

        public async Task<Result> UpdatePartnerAsync(PartnerModels model)
        {
            var userId = await GetCurrentUserIdAsync();
            if (userId == null)
            {
                _logger.LogWarning("Gagal memperbarui partner: User tidak terautentikasi.");
                return Result.Fail("User tidak terautentikasi.", "401");
            }

            try
            {
                await using var context = await _dbContextFactory.CreateDbContextAsync();

                // FindAsync looks up by primary key value, checking tracked entities first; with
                // this fresh context that means a database query.
                var partner = await context.Partners.FindAsync(model.partner_id);
                if (partner == null)
                {
                    _logger.LogWarning("Gagal memperbarui partner, data dengan ID '{PartnerId}' tidak ditemukan.", model.partner_id);
                    return Result.Fail("Partner tidak ditemukan.", "404");
                }

                // partner_code and the created fields are not copied, so an update cannot change
                // the code that create checks for uniqueness, nor the creation audit.
                partner.partner_name = model.partner_name;
                partner.short_name = model.short_name;
                partner.partner_type = model.partner_type;
                partner.profile_type = model.profile_type;
                partner.line_of_business = model.line_of_business;
                partner.hs_code = model.hs_code;
                partner.business_type_code = model.business_type_code;
                partner.is_active = model.is_active;
                partner.updated_at = DateTime.Now;
                partner.updated_by = userId;

                // The entity was loaded and tracked by this context, so EF writes only the
                // properties whose values actually changed.
                await context.SaveChangesAsync();

                _logger.LogInformation("Partner dengan ID '{PartnerId}' berhasil diperbarui oleh user '{UserId}'.", model.partner_id, userId);
                return Result.Ok("Partner berhasil diperbarui");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Gagal update partner dengan ID '{PartnerId}': {Message}", model?.partner_id, ex.Message);
                return Result.Fail("Gagal update partner: " + ex.Message, "500");
            }
        }

        /// <summary>
        /// Flips is_active instead of taking a target value, so two successive calls return the
        /// partner to its original state.
        /// </summary>
        public async Task<Result> ToggleStatusAsync(int id)
        {
            var userId = await GetCurrentUserIdAsync();
            if (userId == null)
            {
                _logger.LogWarning("Gagal mengubah status partner: User tidak terautentikasi.");
                return Result.Fail("User tidak terautentikasi.", "401");
            }

            try
            {
                await using var context = await _dbContextFactory.CreateDbContextAsync();

                var item = await context.Partners.FindAsync(id);
                if (item == null)
                {
                    _logger.LogWarning("Gagal mengubah status partner, data dengan ID '{Id}' tidak ditemukan.", id);
                    return Result.Fail("Partner tidak ditemukan.", "404");
                }

                // Example: a partner with is_active true becomes false, and the returned message
                // reads "Status diubah ke Non-Aktif".
                item.is_active = !item.is_active;
                item.updated_at = DateTime.Now;
                item.updated_by = userId;

                await context.SaveChangesAsync();

                // The label is taken after saving, from the new value, so it describes the state
                // the partner is now in.
                var status = item.is_active ? "Aktif" : "Non-Aktif";
                _logger.LogInformation("Status partner dengan ID '{Id}' berhasil diubah ke '{Status}' oleh user '{UserId}'.", id, status, userId);
                return Result.Ok("Status diubah ke " + status);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Gagal ubah status partner dengan ID '{Id}': {Message}", id, ex.Message);
                return Result.Fail("Gagal ubah status: " + ex.Message, "500");
            }
        }

        /// <summary>
        /// Same claim lookup as in the person-profile service; null means there is no
        /// name-identifier claim, and each write method answers that with 401.
        /// </summary>
        private async Task<string?> GetCurrentUserIdAsync()
        {
            var authState = await _authProvider.GetAuthenticationStateAsync();
            return authState.User.FindFirst(ClaimTypes.NameIdentifier)?.Value;
        }
    }
}
