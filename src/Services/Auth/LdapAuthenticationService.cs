/*
 * Authenticates a user against Active Directory over LDAP, then requires a matching, active user
 * in the application's own database. LoginAsync binds with the supplied credentials, and that bind
 * is the password check itself. It then looks up the same username through UserServices. Directory
 * errors are split into wrong credentials and connection problems, and every result is a tuple
 * with a user-facing message.
 */
using CreditLife.Models.Auth;
using CreditLife.Models.Users;
using CreditLife.Services.Users;
using Microsoft.Extensions.Options;
using System.DirectoryServices.Protocols;
using System.Net;

namespace CreditLife.Services.Auth
{
    public class LdapAuthenticationService
    {
        private readonly LdapSettings _settings;
        private readonly UserServices _userService;

        public LdapAuthenticationService(IOptions<LdapSettings> ldapSettings, UserServices userService)
        {
            _settings = ldapSettings.Value;
            _userService = userService;
        }

        public async Task<(bool Success, string Message, UserModels? User)> LoginAsync(string username, string password)
        {
            if (string.IsNullOrWhiteSpace(username) || string.IsNullOrWhiteSpace(password))
            {
                return (false, "Username dan password wajib diisi.", null);
            }

            try
            {
                // Server, Port and Domain come from the bound LdapSettings options. The domain is
                // attached to the credential rather than to the username string.
                var ldapServer = new LdapDirectoryIdentifier(_settings.Server, _settings.Port);
                var credential = new NetworkCredential(username, password, _settings.Domain);

                // LDAP version 3 with Negotiate authentication lets the bind use Kerberos or NTLM,
                // whichever the two sides agree on. Bind is synchronous and throws LdapException
                // when it fails.
                using var connection = new LdapConnection(ldapServer, credential)
                {
                    SessionOptions =
                    {
                        ProtocolVersion = 3
                    },
                    AuthType = AuthType.Negotiate
                };

                // Melakukan eksekusi Bind (LDAP Verify Password)
                connection.Bind();

                // 1. Validasi User ad = username login LDAP
                var appUser = await _userService.GetUserByIdAsync(username);

                // The directory accepted the credentials, but without a local user record the
                // account still cannot enter the application.
                if (appUser == null)
                {
                    return (false, "Akun Active Directory terverifikasi, namun Anda tidak terdaftar sebagai pengguna aplikasi Credit Life.", null);
                }

                // 2. Validasi Lokal: Cek apakah user tersebut diaktifkan di database lokal
                if (!appUser.IsActive)
                {
                    return (false, "Akun Anda berstatus Non-Aktif di dalam aplikasi ini. Silakan hubungi Administrator.", null);
                }

                return (true, "Autentikasi LDAP Berhasil.", appUser);
            }
            catch (LdapException ex)
            {
                // Result code 49 is the only code reported as a wrong username or password. Any
                // other directory error is shown as a failure to reach the domain controller.
                if (ex.ErrorCode == 49)
                {
                    return (false, "Username atau password Active Directory salah.", null);
                }

                return (false, $"Gagal terhubung ke Domain Controller: {ex.Message}", null);
            }
            catch (Exception ex)
            {
                return (false, $"Eror internal sistem keamanan: {ex.Message}", null);
            }
        }
    }
}
