/*
 * Keeps the signed-in user for a Blazor Server circuit in protected browser session storage and
 * turns it into the ClaimsPrincipal that authorization sees. SignInAsync and SignOutAsync write or
 * delete the stored UserSession and push the new state to subscribers. GetAuthenticationStateAsync
 * rebuilds the principal from storage on every call. HasAccessToUrlAsync uses the same stored
 * session to decide menu access from the role tables.
 */
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Server.ProtectedBrowserStorage;
using System.Security.Claims;
using CreditLife.Models.Auth;
using CreditLife.Data;
using Microsoft.EntityFrameworkCore;

namespace CreditLife.Services.Auth
{
    public class CustomAuthenticationStateProvider : AuthenticationStateProvider
    {
        /// <summary>
        /// Every read, write and delete uses this one key, so there is a single session entry in
        /// the browser tab's session storage.
        /// </summary>
        private const string SessionKey = "UserSession";
        private readonly ProtectedSessionStorage _sessionStorage;
        private readonly IDbContextFactory<AppDbContext> _dbContextFactory;

        // Mendefinisikan status anonim yang aman jika belum ada sesi login
        private readonly ClaimsPrincipal _anonymous = new(new ClaimsIdentity());

        public CustomAuthenticationStateProvider(
            ProtectedSessionStorage sessionStorage,
            IDbContextFactory<AppDbContext> dbContextFactory)
        {
            _sessionStorage = sessionStorage;
            _dbContextFactory = dbContextFactory;
        }

        // Metode utama yang dipanggil Blazor untuk mengecek siapa yang sedang login
        public override async Task<AuthenticationState> GetAuthenticationStateAsync()
        {
            try
            {
                var sessionResult = await _sessionStorage.GetAsync<UserSession>(SessionKey);

                // A failed read and an empty entry both count as not signed in.
                if (!sessionResult.Success || sessionResult.Value == null)
                {
                    return new AuthenticationState(_anonymous);
                }

                var user = CreateClaimsPrincipal(sessionResult.Value);
                return new AuthenticationState(user);
            }
            catch
            {
                // Fallback jika tidak ada sesi atau JS Interop belum siap pada saat render awal
                return new AuthenticationState(_anonymous);
            }
        }

        // Metode yang dipanggil saat Login
        public async Task SignInAsync(UserSession session)
        {
            await _sessionStorage.SetAsync(SessionKey, session);

            var user = CreateClaimsPrincipal(session);
            // Subscribers receive the new principal directly from this completed task rather than
            // re-reading storage.
            NotifyAuthenticationStateChanged(Task.FromResult(new AuthenticationState(user)));
        }

        // Metode yang dipanggil saat Logout
        public async Task SignOutAsync()
        {
            await _sessionStorage.DeleteAsync(SessionKey);
            NotifyAuthenticationStateChanged(Task.FromResult(new AuthenticationState(_anonymous)));
        }

        private static ClaimsPrincipal CreateClaimsPrincipal(UserSession session)
        {
            // The non-empty authentication type "CreditLife" is what makes
            // Identity.IsAuthenticated true. _anonymous has no authentication type and so reads as
            // signed out. NameIdentifier carries the user ID that other services read back.
            var identity = new ClaimsIdentity(new[]
            {
                new Claim(ClaimTypes.NameIdentifier, session.UserId),
                new Claim(ClaimTypes.Name, session.Username)
            }, "CreditLife");

            return new ClaimsPrincipal(identity);
        }

        // Metode helper untuk mendapatkan detail userId dan username yang sedang aktif / masuk
        public async Task<UserSession?> GetCurrentUserAsync()
        {
            // Unlike GetAuthenticationStateAsync, this does not catch errors, so a storage
            // failure, such as JavaScript interop not being ready, reaches the caller.
            var sessionResult = await _sessionStorage.GetAsync<UserSession>(SessionKey);
            return sessionResult.Success ? sessionResult.Value : null;
        }

        /// <summary>
        /// relativePath is compared as given against menu URLs that are lowercased and stripped of
        /// leading and trailing slashes. It therefore matches only when it is already in that form,
        /// for example "partner/list" rather than "/Partner/List".
        /// </summary>
        public async Task<bool> HasAccessToUrlAsync(string relativePath)
        {
            var currentUser = await GetCurrentUserAsync();

            if (currentUser == null)
            {
                // With no stored session, access is denied without touching the database.
                return false;
            }

            await using var context = await _dbContextFactory.CreateDbContextAsync();

            // A menu URL is kept only when the role, the user's role assignment, the role-menu
            // link and the menu are all active. A user with several roles gets the union of their
            // menus, possibly with repeats.
            var assignedMenuUrls = await (from r in context.Roles
                                          join ur in context.UserRoles on r.RoleId equals ur.RoleId
                                          join rm in context.RoleMenus on r.RoleId equals rm.RoleId
                                          join m in context.Menus on rm.MenuId equals m.MenuId
                                          where r.IsActive == true
                                             && ur.IsActive == true
                                             && rm.IsActive == true
                                             && m.IsActive == true
                                             && ur.UserId == currentUser.UserId
                                             && !string.IsNullOrEmpty(m.MenuUrl)
                                          select m.MenuUrl).ToListAsync();

            // The path is a menu's address or a page below it, such as a detail page of a list.
            return assignedMenuUrls.Any(url =>
            {
                // Example: the menu URL "/Partner/List/" becomes "partner/list". It matches
                // "partner/list" and "partner/list/12" but not "partner/listing", because the
                // prefix test requires the slash that follows.
                var menuUrl = url.ToLower().Trim('/');
                return relativePath == menuUrl || relativePath.StartsWith(menuUrl + "/");
            });
        }
    }
}
