/*
 * Returns the signed-in user's ID by asking the custom authentication state provider for the
 * current principal and reading its NameIdentifier claim. The result is null when no session is
 * stored.
 */
using System.Security.Claims;
using Microsoft.AspNetCore.Components.Authorization;

namespace CreditLife.Services.Auth
{
    public class CurrentUserService
    {
        private readonly CustomAuthenticationStateProvider _authProvider;

        public CurrentUserService(CustomAuthenticationStateProvider authProvider)
        {
            _authProvider = authProvider;
        }

        public async Task<string?> GetCurrentUserIdAsync()
        {
            var authState = await _authProvider.GetAuthenticationStateAsync();
            return authState.User.FindFirst(ClaimTypes.NameIdentifier)?.Value;
        }
    }
}
