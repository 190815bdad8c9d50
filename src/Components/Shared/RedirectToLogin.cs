/*
 * Sends the browser to the login path after the first render, and forceLoad makes this a full page
 * request rather than in-app navigation.
 */
using Microsoft.AspNetCore.Components;

namespace CreditLife.Components.Shared;

public class RedirectToLogin : ComponentBase
{
    [Inject] private NavigationManager Navigation { get; set; } = default!;

    protected override void OnAfterRender(bool firstRender)
    {
        if (firstRender)
        {
            Navigation.NavigateTo("/creditlife/login", forceLoad: true);
        }
    }
}
