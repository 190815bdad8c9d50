/*
 * Manages the bank accounts recorded for a partner branch: listing them by branch, inserting them,
 * updating chosen fields and deleting them permanently. It follows the same flow as the address
 * service: a fresh context per call from the injected factory, the current user taken from the
 * NameIdentifier claim for the three writes, and every result or caught exception wrapped in a
 * Result with a status code string. Reading needs no signed-in user, while each write stops with
 * "401" when the claim is missing, before it touches the database.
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

namespace CreditLife.Services.Partner;

public class PartnerBankAccountServices
{
    private readonly IDbContextFactory<AppDbContext> _dbContextFactory;
    private readonly CustomAuthenticationStateProvider _authProvider;
    private readonly ILogger<PartnerBankAccountServices> _logger;

    public PartnerBankAccountServices(
        IDbContextFactory<AppDbContext> dbContextFactory,
        CustomAuthenticationStateProvider authProvider,
        ILogger<PartnerBankAccountServices> logger)
    {
        _dbContextFactory = dbContextFactory;
        _authProvider = authProvider;
        _logger = logger;
    }

    /// <summary>
    /// Null when no NameIdentifier claim exists; the writing methods use that as their
    /// not-signed-in test.
    /// </summary>
    private async Task<string?> GetCurrentUserIdAsync()
    {
        var authState = await _authProvider.GetAuthenticationStateAsync();
        return authState.User.FindFirst(ClaimTypes.NameIdentifier)?.Value;
    }

    /// <summary>
    /// Lists all accounts of the branch, inactive and non-default ones included, with no ordering
    /// applied; an unknown branch gives Ok with an empty list.
    /// </summary>
    public async Task<Result<List<PartnerBankAccountModels>>> GetByCabangIdAsync(int cabangId)
    {
        try
        {
            _logger.LogInformation("Mengambil daftar bank account untuk Cabang ID: {CabangId}", cabangId);
            using var context = await _dbContextFactory.CreateDbContextAsync();
            var accounts = await context.PartnerBankAccounts
                .Where(x => x.cabang_id == cabangId)
                .ToListAsync();
            return Result<List<PartnerBankAccountModels>>.Ok(accounts, "Success");
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error loading bank accounts untuk Cabang ID '{CabangId}': {Message}", cabangId, ex.Message);
            // The exception message is handed to the caller inside the failure text.
            return Result<List<PartnerBankAccountModels>>.Fail($"Error loading bank accounts: {ex.Message}", "500");
        }
    }

    /// <summary>
    /// The caller's model becomes the inserted entity and is returned after the save, so any key
    /// the database generates is visible on it.
    /// </summary>
    public async Task<Result<PartnerBankAccountModels>> CreateAsync(PartnerBankAccountModels model)
    {
        try
        {
            var userId = await GetCurrentUserIdAsync();
            if (userId == null)
            {
                _logger.LogWarning("Gagal membuat bank account: User tidak terautentikasi.");
                return Result<PartnerBankAccountModels>.Fail("User tidak terautentikasi.", "401");
            }

            using var context = await _dbContextFactory.CreateDbContextAsync();
            // Both stamps come from one clock reading, so a fresh account has created_at equal to
            // updated_at.
            var now = DateTime.Now;
            model.created_at = now;
            model.created_by = userId;
            model.updated_at = now;
            model.updated_by = userId;

            context.PartnerBankAccounts.Add(model);
            await context.SaveChangesAsync();
            _logger.LogInformation("Bank account baru berhasil dibuat oleh user '{UserId}'.", userId);
            return Result<PartnerBankAccountModels>.Ok(model, "Bank account created successfully.");
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Database error saat membuat bank account: {Message}", ex.Message);
            return Result<PartnerBankAccountModels>.Fail($"Database error: {ex.Message}", "500");
        }
    }

    public async Task<Result<PartnerBankAccountModels>> UpdateAsync(PartnerBankAccountModels model)
    {
        try
        {
            var userId = await GetCurrentUserIdAsync();
            if (userId == null)
            {
                _logger.LogWarning("Gagal memperbarui bank account: User tidak terautentikasi.");
                return Result<PartnerBankAccountModels>.Fail("User tidak terautentikasi.", "401");
            }

            using var context = await _dbContextFactory.CreateDbContextAsync();
            // Lookup by primary key in the new context; a missing row returns 404, and a null
            // model throws here and lands in the catch.
            var existing = await context.PartnerBankAccounts.FindAsync(model.bank_account_id);
            if (existing == null)
            {
                _logger.LogWarning("Gagal memperbarui, Bank account dengan ID '{BankAccountId}' tidak ditemukan.", model.bank_account_id);
                return Result<PartnerBankAccountModels>.Fail("Bank account not found.", "404");
            }

            // Only the bank fields, the two flags and the update stamps are copied; cabang_id and
            // the created stamps keep their stored values, so an account cannot be moved to
            // another branch or re-attributed through this call.
            existing.bank_name = model.bank_name;
            existing.account_name = model.account_name;
            existing.account_number = model.account_number;
            existing.currency = model.currency;
            // Setting is_default changes this row alone; the flags of the branch's other accounts
            // stay as stored.
            existing.is_default = model.is_default;
            existing.is_active = model.is_active;
            existing.updated_at = DateTime.Now;
            existing.updated_by = userId;

            await context.SaveChangesAsync();
            _logger.LogInformation("Bank account dengan ID '{BankAccountId}' berhasil diperbarui oleh user '{UserId}'.", model.bank_account_id, userId);
            // Returns the tracked, updated row rather than the caller's model.
            return Result<PartnerBankAccountModels>.Ok(existing, "Bank account updated successfully.");
        }
        catch (Exception ex)
        {
            // The null-conditional lets this line log even when model itself was null.
            _logger.LogError(ex, "Database error saat update bank account dengan ID '{BankAccountId}': {Message}", model?.bank_account_id, ex.Message);
            return Result<PartnerBankAccountModels>.Fail($"Database error: {ex.Message}", "500");
        }
    }

    /// <summary>
    /// Hard delete by key: 404 when the id is unknown, and the user id is used only in the log
    /// message.
    /// </summary>
    public async Task<Result> DeleteAsync(int bankAccountId)
    {
        try
        {
            var userId = await GetCurrentUserIdAsync();
            if (userId == null)
            {
                _logger.LogWarning("Gagal menghapus bank account: User tidak terautentikasi.");
                return Result.Fail("User tidak terautentikasi.", "401");
            }

            using var context = await _dbContextFactory.CreateDbContextAsync();
            var acc = await context.PartnerBankAccounts.FindAsync(bankAccountId);
            if (acc == null)
            {
                _logger.LogWarning("Gagal menghapus, Bank account dengan ID '{BankAccountId}' tidak ditemukan.", bankAccountId);
                return Result.Fail("Bank account not found.", "404");
            }

            context.PartnerBankAccounts.Remove(acc);
            await context.SaveChangesAsync();
            _logger.LogInformation("Bank account dengan ID '{BankAccountId}' berhasil dihapus secara permanen oleh user '{UserId}'.", bankAccountId, userId);
            return Result.Ok("Bank account deleted successfully.");
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error deleting bank account dengan ID '{BankAccountId}': {Message}", bankAccountId, ex.Message);
            return Result.Fail($"Error deleting bank account: {ex.Message}", "500");
        }
    }
}
