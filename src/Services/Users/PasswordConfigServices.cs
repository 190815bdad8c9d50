/*
 * Reads and saves the password policy settings row, and each call opens its own context from the
 * factory and disposes it at the end. GetActiveConfigAsync returns an active row or, when there is
 * none, a new unsaved model, so callers never receive null. SaveOrUpdateConfigAsync inserts or
 * updates by PasswordConfigId inside a transaction and stamps the audit fields with the given
 * username. It reports the outcome as a success flag with a message instead of throwing.
 */
using CreditLife.Data;
using CreditLife.Models.Users;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.Extensions.Logging;

namespace CreditLife.Services.Users
{
    public class PasswordConfigServices
    {
        private readonly IDbContextFactory<AppDbContext> _dbContextFactory;
        private readonly ILogger<PasswordConfigServices> _logger;

        public PasswordConfigServices(IDbContextFactory<AppDbContext> dbContextFactory, ILogger<PasswordConfigServices> logger)
        {
            _dbContextFactory = dbContextFactory;
            _logger = logger;
        }

        public async Task<PasswordConfigModels> GetActiveConfigAsync()
        {
            _logger.LogInformation("Mengambil data konfigurasi password aktif.");
            using var context = await _dbContextFactory.CreateDbContextAsync();
            // No ordering is applied, so if several rows are active the query takes whichever one
            // the database returns first.
            var config = await context.passwordConfigModels
                .Where(pc => pc.IsActive)
                .FirstOrDefaultAsync();

            // Falls back to a fresh model, which is not added to the context and is not saved.
            return config ?? new PasswordConfigModels();
        }

        public async Task<(bool Success, string Message)> SaveOrUpdateConfigAsync(PasswordConfigModels config, string username)
        {
            using var context = await _dbContextFactory.CreateDbContextAsync();
            // Save and commit both happen inside the try, so any failure before the commit leads
            // to the rollback below.
            using var transaction = await context.Database.BeginTransactionAsync();

            try
            {
                var now = DateTime.Now;
                // An id that matches no stored row takes the insert branch, and the incoming
                // object itself is added.
                var existingConfig = await context.passwordConfigModels
                    .FirstOrDefaultAsync(pc => pc.PasswordConfigId == config.PasswordConfigId);

                if (existingConfig == null)
                {
                    config.CreatedAt = now;
                    config.CreatedBy = username;
                    config.UpdatedAt = now;
                    config.UpdatedBy = username;
                    // A new row is always stored as active, whatever IsActive the caller sent; the
                    // update branch copies IsActive from the input instead.
                    config.IsActive = true;

                    context.passwordConfigModels.Add(config);
                    _logger.LogInformation("Konfigurasi password baru berhasil ditambahkan oleh '{Username}'.", username);
                }
                else
                {
                    // Only the listed policy fields and the Updated stamps are copied onto the
                    // tracked row, so CreatedAt and CreatedBy keep their stored values.
                    existingConfig.MinLength = config.MinLength;
                    existingConfig.MaxLength = config.MaxLength;
                    existingConfig.RequireUppercase = config.RequireUppercase;
                    existingConfig.RequireLowercase = config.RequireLowercase;
                    existingConfig.RequireDigit = config.RequireDigit;
                    existingConfig.RequireSpecialCharacter = config.RequireSpecialCharacter;
                    existingConfig.ExpirationDays = config.ExpirationDays;
                    existingConfig.PreventPasswordReuseCount = config.PreventPasswordReuseCount;
                    existingConfig.MaxFailedLoginAttempts = config.MaxFailedLoginAttempts;
                    existingConfig.LockoutDurationMinutes = config.LockoutDurationMinutes;
                    existingConfig.IsActive = config.IsActive;

                    existingConfig.UpdatedAt = now;
                    existingConfig.UpdatedBy = username;

                    context.passwordConfigModels.Update(existingConfig);
                    _logger.LogInformation("Konfigurasi password ID '{ConfigId}' berhasil diperbarui oleh '{Username}'.", existingConfig.PasswordConfigId, username);
                }

                await context.SaveChangesAsync();
                await transaction.CommitAsync();

                return (true, "Konfigurasi password berhasil disimpan.");
            }
            catch (Exception ex)
            {
                // Errors are logged and returned as a failed result carrying the exception
                // message, so callers check Success rather than catching.
                await transaction.RollbackAsync();
                _logger.LogError(ex, "Gagal menyimpan konfigurasi password: {Message}", ex.Message);
                return (false, "Gagal menyimpan konfigurasi password: " + ex.Message);
            }
        }
    }
}
