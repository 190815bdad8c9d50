/*
 * Checks a username and password against the local Users table and enforces the failed-login
 * lockout policy. LoginAsync rejects empty input and opens its own short-lived context from the
 * factory. It loads the user case-insensitively together with the active password policy, and
 * refuses inactive or already locked accounts before it verifies the BCrypt hash. A wrong password
 * increments the user's counter and locks the account when the counter reaches the policy limit; a
 * correct one resets the counter. Every outcome, exceptions included, comes back as a tuple with a
 * user-facing message, and the user entity is returned only on success.
 */
using CreditLife.Common;
using CreditLife.Data;
using CreditLife.Models.Auth;
using CreditLife.Models.Users;
using Microsoft.EntityFrameworkCore;
using BCrypt.Net;

namespace CreditLife.Services.Auth
{
    public class AuthLoginServices
    {
        private readonly IDbContextFactory<AppDbContext> _dbContextFactory;
        private readonly ILogger<AuthLoginServices> _logger;

        public AuthLoginServices(
            IDbContextFactory<AppDbContext> dbContextFactory,
            ILogger<AuthLoginServices> logger)
        {
            _dbContextFactory = dbContextFactory;
            _logger = logger;
        }

        public async Task<(bool Success, string Message, UserModels? User)> LoginAsync(AuthLoginModel model)
        {
            // 1. Validasi input awal
            if (model == null)
            {
                _logger.LogWarning("Request login tidak valid (model null).");
                return (false, "Request login tidak valid.", null);
            }

            if (string.IsNullOrWhiteSpace(model.Username) || string.IsNullOrWhiteSpace(model.Password))
            {
                _logger.LogWarning("Percobaan login gagal: Username atau password kosong.");
                return (false, "Username dan password wajib diisi.", null);
            }

            try
            {
                // 2. Buka koneksi Context dari Factory secara asinkron
                await using var context = await _dbContextFactory.CreateDbContextAsync();

                // Both sides are lowered, so "ADMIN" and "admin" find the same row. The comparison
                // is translated into the database query.
                var appUser = await context.Users.FirstOrDefaultAsync(u => u.UserId.ToLower() == model.Username.ToLower());
                // When no active policy row exists, a default-constructed PasswordConfigModels
                // supplies the limits, so the lockout threshold falls back to 5.
                var passwordConfig = await context.passwordConfigModels.FirstOrDefaultAsync(pc => pc.IsActive) ?? new PasswordConfigModels();
                
                // 3. Validasi keberadaan user di database
                if (appUser == null)
                {
                    _logger.LogWarning("Percobaan login gagal: Username '{Username}' tidak terdaftar.", model.Username);
                    return (false, "Username / User ID tidak terdaftar di sistem Credit Life.", null);
                }

                // 4. Validasi status keaktifan akun
                if (!appUser.IsActive)
                {
                    _logger.LogWarning("Percobaan login ditolak: Akun '{Username}' berstatus Non-Aktif.", model.Username);
                    return (false, "Akun Anda berstatus Non-Aktif. Silakan hubungi Administrator.", null);
                }

                // 5. Validasi status lockout sebelum mengecek password
                if (appUser.IsLockedOut)
                {
                    // This method never clears IsLockedOut, so a locked account is rejected here
                    // without its password being checked until something else resets the flag.
                    _logger.LogWarning("Percobaan login ditolak: Akun '{Username}' sedang dalam status TERKUNCI akibat percobaan gagal sebelumnya.", model.Username);
                    return (false, "Akun Anda telah dikunci karena terlalu banyak percobaan gagal. Silakan hubungi Administrator.", null);
                }

                // 6. Verifikasi kecocokan Password
                bool isPasswordValid = appUser.Password != null && BCrypt.Net.BCrypt.Verify(model.Password, appUser.Password);
                
                // A user with no stored hash counts as a wrong password and still moves toward
                // lockout. BCrypt.Verify reads the salt and cost from the stored hash itself.
                if (!isPasswordValid)
                {
                    // Increment percobaan gagal
                    appUser.FailedLoginAttempts += 1;

                    // Update database segera
                    if (appUser.FailedLoginAttempts >= passwordConfig.MaxFailedLoginAttempts)
                    {
                        // Example: with a limit of 5 and a stored count of 4, this failure makes
                        // the count 5, and 5 >= 5, so the flag and the new count are saved
                        // together in one SaveChangesAsync.
                        appUser.IsLockedOut = true;
                        await context.SaveChangesAsync();

                        _logger.LogWarning("SECURITY ALERT: Akun '{Username}' otomatis DIKUNCI karena telah gagal memasukkan password sebanyak {attempt} kali berturut-turut.", model.Username, passwordConfig.MaxFailedLoginAttempts);
                        return (false, $"Akun Anda telah otomatis dikunci karena gagal login {passwordConfig.MaxFailedLoginAttempts} kali. Silakan hubungi Administrator.", null);
                    }

                    // The new count is saved before the reply is built, so it persists even though
                    // this request fails.
                    await context.SaveChangesAsync();

                    // Example: with a limit of 5 and a count now at 2, this gives 3 tries left.
                    // The value cannot be zero or negative here, because reaching the limit has
                    // already returned above.
                    int sisaPercobaan = passwordConfig.MaxFailedLoginAttempts - appUser.FailedLoginAttempts;
                    _logger.LogWarning("Percobaan login gagal: Password salah untuk user '{Username}'. Sisa percobaan: {Sisa}.",
                        model.Username, sisaPercobaan);

                    // The message contains an HTML line-break tag, so it only displays as intended
                    // where it is rendered as markup.
                    return (false, $"Password yang Anda masukkan salah. <br> (Sisa percobaan: {sisaPercobaan}x)", null);
                }

                // 7. Login SUKSES: Reset counter kegagalan menjadi 0 jika sebelumnya sempat gagal
                if (appUser.FailedLoginAttempts > 0)
                {
                    // Saving only when the count is nonzero avoids a database write on the usual
                    // successful login.
                    appUser.FailedLoginAttempts = 0;
                    await context.SaveChangesAsync();
                }

                _logger.LogInformation("Autentikasi lokal berhasil untuk user '{Username}'.", model.Username);
                return (true, "Autentikasi lokal berhasil.", appUser);
            }
            catch (Exception ex)
            {
                // Any exception, database failures included, becomes a failed result instead of
                // propagating, and its message is passed back to the caller.
                _logger.LogError(ex, "Terjadi eror internal pada sistem autentikasi: {Message}", ex.Message);
                return (false, $"Terjadi eror internal pada sistem autentikasi: {ex.Message}", null);
            }
        }
    }
}
