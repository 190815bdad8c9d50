/*
 * Manages product records, taking the acting user from the current authentication state instead of
 * from a parameter. Each write first resolves that user id and returns a failed Result with code
 * 401 when there is none, before touching the database. Each method opens its own context from the
 * factory and wraps its database work in try/catch, so exceptions come back as a failed Result
 * with code 500 and the exception message. Duplicate codes give 409 and missing rows give 404.
 */
using CreditLife.Data;
using CreditLife.Helpers;
using CreditLife.Models.Setup.Product;
using CreditLife.Services.Auth;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.EntityFrameworkCore;
using System.Security.Claims;

namespace CreditLife.Services.Setup.Product
{
    public class ProductServices
    {
        private readonly IDbContextFactory<AppDbContext> _dbContextFactory;
        /// <summary>
        /// Supplies the signed-in principal whose NameIdentifier claim becomes created_by and
        /// updated_by.
        /// </summary>
        private readonly CustomAuthenticationStateProvider _authProvider;
        private readonly ILogger<ProductServices> _logger;

        public ProductServices(
            IDbContextFactory<AppDbContext> dbContextFactory,
            CustomAuthenticationStateProvider authProvider,
            ILogger<ProductServices> logger)
        {
            _dbContextFactory = dbContextFactory;
            _authProvider = authProvider;
            _logger = logger;
        }

        /// <summary>
        /// Loads all products with their Coverage and Partner navigations, newest created_at first.
        /// The query is untracked because the context is disposed on return anyway.
        /// </summary>
        public async Task<Result<List<ProductModels>>> GetAllProductsAsync()
        {
            try
            {
                using var context = await _dbContextFactory.CreateDbContextAsync();

                var data = await context.Products
                    .Include(p => p.Coverage)
                    .Include(p => p.Partner)
                    .AsNoTracking()
                    .OrderByDescending(p => p.created_at)
                    .ToListAsync();

                return Result<List<ProductModels>>.Ok(data, "Data berhasil dimuat");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Gagal mengambil data produk: {Message}", ex.Message);
                return Result<List<ProductModels>>.Fail($"Gagal mengambil data: {ex.Message}", "500");
            }
        }

        /// <summary>
        /// The user lookup runs outside the try block, so an exception from the authentication
        /// provider reaches the caller instead of becoming a Result.
        /// </summary>
        public async Task<Result> CreateProductAsync(ProductModels model)
        {
            var userId = await GetCurrentUserIdAsync();
            if (userId == null)
            {
                _logger.LogWarning("Gagal membuat produk: User tidak terautentikasi.");
                return Result.Fail("User tidak terautentikasi.", "401");
            }
            try
            {
                using var context = await _dbContextFactory.CreateDbContextAsync();

                // The duplicate check compares product_code with == and does no case folding in
                // code, unlike the coverage service.
                var exists = await context.Products.AnyAsync(p => p.product_code == model.product_code);
                if (exists)
                {
                    _logger.LogWarning("Gagal membuat produk baru, kode '{ProductCode}' sudah terdaftar.", model.product_code);
                    return Result.Fail("Kode produk sudah terdaftar.", "409");
                }

                // Only the audit fields are set here; is_active and every other field are inserted
                // as the caller supplied them.
                model.created_at = DateTime.Now;
                model.created_by = userId;
                model.updated_at = DateTime.Now;
                model.updated_by = userId;

                context.Products.Add(model);
                await context.SaveChangesAsync();
                _logger.LogInformation("Produk '{ProductCode}' berhasil ditambahkan oleh '{UserId}'.", model.product_code, userId);
                return Result.Ok("Produk berhasil ditambahkan");
            }
            catch (Exception ex)
            {
                // model?. keeps this log call from throwing again if model was null and the
                // failure came from dereferencing it above.
                _logger.LogError(ex, "Gagal simpan produk '{ProductCode}': {Message}", model?.product_code, ex.Message);
                return Result.Fail($"Gagal simpan produk: {ex.Message}", "500");
            }
        }

        public async Task<Result> UpdateProductAsync(ProductModels model)
        {
            var userId = await GetCurrentUserIdAsync();
            if (userId == null)
            {
                _logger.LogWarning("Gagal memperbarui produk: User tidak terautentikasi.");
                return Result.Fail("User tidak terautentikasi.", "401");
            }
            try
            {
                using var context = await _dbContextFactory.CreateDbContextAsync();

                // FindAsync returns a tracked entity, so plain property assignment is enough and
                // no Update call is needed; EF Core writes only the columns that actually changed.
                var existingModel = await context.Products.FindAsync(model.product_id);
                if (existingModel == null)
                {
                    _logger.LogWarning("Gagal memperbarui produk, data dengan ID '{ProductId}' tidak ditemukan.", model.product_id);
                    return Result.Fail("Produk tidak ditemukan.", "404");
                }

                // product_code, created_at and created_by are not copied, so this method never
                // changes a product's code or creation stamps.
                existingModel.product_name = model.product_name;
                existingModel.partner_code = model.partner_code;
                existingModel.description = model.description;
                existingModel.partner_id = model.partner_id;
                existingModel.coverage_id = model.coverage_id;
                existingModel.min_age = model.min_age;
                existingModel.max_age = model.max_age;
                existingModel.max_age_expiry = model.max_age_expiry;
                existingModel.min_tenor_month = model.min_tenor_month;
                existingModel.max_tenor_month = model.max_tenor_month;
                existingModel.min_sum_insured = model.min_sum_insured;
                existingModel.max_sum_insured = model.max_sum_insured;
                existingModel.currency = model.currency;
                existingModel.effective_date = model.effective_date;
                existingModel.expired_date = model.expired_date;
                existingModel.is_active = model.is_active;

                existingModel.updated_at = DateTime.Now;
                existingModel.updated_by = userId;

                await context.SaveChangesAsync();
                _logger.LogInformation("Produk dengan ID '{ProductId}' berhasil diperbarui oleh '{UserId}'.", model.product_id, userId);
                return Result.Ok("Produk berhasil diperbarui");
            }
            catch (DbUpdateConcurrencyException dbEx)
            {
                // EF Core throws DbUpdateConcurrencyException when the save affects fewer rows
                // than expected, for example if the row was deleted after FindAsync. This catch
                // must come before the general one and reports 409 instead of 500.
                _logger.LogWarning(dbEx, "Konkurensi terdeteksi saat update produk dengan ID '{ProductId}'.", model?.product_id);
                return Result.Fail("Data telah diubah oleh orang lain. Silakan refresh.", "409");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Gagal update produk dengan ID '{ProductId}': {Message}", model?.product_id, ex.Message);
                return Result.Fail($"Gagal update produk: {ex.Message}", "500");
            }
        }

        /// <summary>
        /// Flips is_active and reports the new state. An active product becomes 'Non-Aktif' after
        /// one call and 'Aktif' again after a second.
        /// </summary>
        public async Task<Result> ToggleStatusAsync(int id)
        {
            var userId = await GetCurrentUserIdAsync();
            if (userId == null)
            {
                _logger.LogWarning("Gagal mengubah status produk: User tidak terautentikasi.");
                return Result.Fail("User tidak terautentikasi.","401");
            }
            try
            {
                using var context = await _dbContextFactory.CreateDbContextAsync();

                var item = await context.Products.FindAsync(id);
                if (item == null)
                {
                    _logger.LogWarning("Gagal mengubah status produk, data dengan ID '{Id}' tidak ditemukan.", id);
                    return Result.Fail("Produk tidak ditemukan.", "404");
                }

                item.is_active = !item.is_active;
                item.updated_at = DateTime.Now;
                item.updated_by = userId;

                await context.SaveChangesAsync();
                var statusName = item.is_active ? "Aktif" : "Non-Aktif";
                _logger.LogInformation("Status produk dengan ID '{Id}' berhasil diubah ke '{Status}' oleh '{UserId}'.", id, statusName, userId);
                return Result.Ok($"Status diubah ke {statusName}");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Gagal ubah status produk dengan ID '{Id}': {Message}", id, ex.Message);
                return Result.Fail($"Gagal ubah status: {ex.Message}", "500");
            }
        }

        /// <summary>
        /// Returns null when the principal has no NameIdentifier claim, which includes an anonymous
        /// user; each caller treats null as unauthenticated.
        /// </summary>
        private async Task<string?> GetCurrentUserIdAsync()
        {
            var authState = await _authProvider.GetAuthenticationStateAsync();
            return authState.User.FindFirst(ClaimTypes.NameIdentifier)?.Value;
        }

    }
}
