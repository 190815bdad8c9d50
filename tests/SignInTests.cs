/*
 * Tests for sign-in through AuthLoginServices. Each attempt opens a fresh session with no user.
 * They cover the seeded admin, unknown and inactive users, a user with no password, and the
 * failed-attempt lockout under a configured limit and with no password policy row. Users and
 * policy rows are set up directly through app.Db() or PasswordConfigServices before the login
 * calls. The failure counter lives on the stored user, so it carries over between the separate
 * sessions.
 */
using CreditLife.Models.Auth;
using CreditLife.Models.Users;
using CreditLife.Services.Auth;
using CreditLife.Services.Users;
using Microsoft.Extensions.DependencyInjection;

namespace CreditLife.Tests;

[Collection(nameof(AppCollection))]
public class SignInTests(AppFixture app)
{
    /// <summary>
    /// Opens its own scope for every attempt, so nothing but stored data links one attempt to the
    /// next.
    /// </summary>
    private async Task<(bool Success, string Message, UserModels? User)> LoginAsync(string username, string password)
    {
        using var scope = await app.SessionAsync();
        return await scope.ServiceProvider.GetRequiredService<AuthLoginServices>()
            .LoginAsync(new AuthLoginModel { Username = username, Password = password });
    }

    [Fact]
    public async Task SeededAdminSignsInWithItsDefaultPassword()
    {
        // The seeded admin's username is "admin", but the returned user id is upper case.
        var result = await LoginAsync("admin", "admin@Quatedor!");

        Assert.True(result.Success, result.Message);
        Assert.Equal("ADMIN", result.User!.UserId);
    }

    [Fact]
    public async Task UnknownUserIsRefused()
    {
        var result = await LoginAsync("NOBODY", "nobody@Quatedor!");

        Assert.False(result.Success);
        Assert.Contains("tidak terdaftar", result.Message);
    }

    [Fact]
    public async Task WrongPasswordsCountDownThenLockTheAccount()
    {
        using (var scope = await app.SessionAsync())
        {
            // The limit is set to 3 and saved as ADMIN, and the scope is closed before the login
            // attempts start.
            var saved = await scope.ServiceProvider.GetRequiredService<PasswordConfigServices>()
                .SaveOrUpdateConfigAsync(new PasswordConfigModels { MaxFailedLoginAttempts = 3 }, "ADMIN");
            Assert.True(saved.Success, saved.Message);
        }

        // With a limit of 3, the first wrong password leaves 2 attempts and the second leaves 1.
        // The third locks the account.
        Assert.Contains("Sisa percobaan: 2x", (await LoginAsync("DSNP137", "wrong")).Message);
        Assert.Contains("Sisa percobaan: 1x", (await LoginAsync("DSNP137", "wrong")).Message);
        Assert.Contains("otomatis dikunci", (await LoginAsync("DSNP137", "wrong")).Message);

        // Once locked, even the correct password is refused with the locked message.
        var locked = await LoginAsync("DSNP137", "dsnp137@Quatedor!");
        Assert.False(locked.Success);
        Assert.Contains("telah dikunci", locked.Message);
    }

    [Fact]
    public async Task WithNoPolicyRowWrongPasswordsCountDownFromTheDefaultLimitThenLock()
    {
        using (var db = app.Db())
        {
            // Removing every policy row makes the service fall back to its own limit. The first
            // failure reports 4 left and the fifth reports five failed logins, which puts that
            // limit at 5.
            db.passwordConfigModels.RemoveRange(db.passwordConfigModels);
            db.Users.Add(new UserModels { UserId = "NOPOLICY", EmployeeNo = "3", Username = "No Policy", Email = "p@mail.example",
                Password = BCrypt.Net.BCrypt.HashPassword("nopolicy@Quatedor!") });
            await db.SaveChangesAsync();
        }

        var messages = new List<string>();
        for (var attempt = 0; attempt < 5; attempt++) messages.Add((await LoginAsync("NOPOLICY", "wrong")).Message);

        Assert.Contains("Sisa percobaan: 4x", messages[0]);
        Assert.Contains("gagal login 5 kali", messages[4]);
    }

    [Fact]
    public async Task AccountWithoutPasswordCountsAWrongPassword()
    {
        using (var db = app.Db())
        {
            // The user is stored with no Password value.
            db.Users.Add(new UserModels { UserId = "NOPASS", EmployeeNo = "5", Username = "No Password", Email = "np@mail.example" });
            await db.SaveChangesAsync();
        }

        var result = await LoginAsync("NOPASS", "anything");

        Assert.Contains("Password yang Anda masukkan salah.", result.Message);
        using var check = app.Db();
        // Such a login is treated as a wrong password and still raises FailedLoginAttempts from 0
        // to 1.
        Assert.Equal(1, check.Users.Single(u => u.UserId == "NOPASS").FailedLoginAttempts);
    }

    [Fact]
    public async Task InactiveAccountIsRefused()
    {
        using (var db = app.Db())
        {
            // The password is correct, so the refusal can only come from IsActive being false.
            db.Users.Add(new UserModels { UserId = "SLEEPER", EmployeeNo = "1", Username = "Sleeper", Email = "s@mail.example",
                Password = BCrypt.Net.BCrypt.HashPassword("sleeper@Quatedor!"), IsActive = false });
            await db.SaveChangesAsync();
        }

        var result = await LoginAsync("SLEEPER", "sleeper@Quatedor!");

        Assert.False(result.Success);
        Assert.Contains("Non-Aktif", result.Message);
    }
}
