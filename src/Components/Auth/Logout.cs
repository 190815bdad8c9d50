/*
 * Renders the logout link in the sidebar, as an icon alone when the cascaded collapse flag is true
 * and with a text label otherwise. Clicking either link opens a Swal confirmation dialog; only a
 * confirmed result signs the user out through the custom authentication state provider and then
 * navigates to the login page.
 */
using CreditLife.Services.Auth;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;

namespace CreditLife.Components.Auth
{
    public class Logout : ComponentBase
    {
        /// <summary>
        /// No name is given, so this receives the nearest cascading bool value from an ancestor,
        /// matched by type.
        /// </summary>
        [CascadingParameter]
        public bool IsSidebarCollapsed { get; set; } = false;

        [Inject] private CustomAuthenticationStateProvider AuthProvider { get; set; } = default!;
        [Inject] private NavigationManager Navigation { get; set; } = default!;
        [Inject] private IJSRuntime JS { get; set; } = default!;

        // Kelas pembantu untuk menampung hasil JS interop
        private class SwalResult
        {
            /// <summary>
            /// Filled from the object the dialog resolves with; the interop JSON binds its
            /// isConfirmed field to this property.
            /// </summary>
            public bool IsConfirmed { get; set; }
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");

            // The two branches use separate sequence numbers, so a change in the collapse state
            // replaces the link rather than patching it.
            if (IsSidebarCollapsed)
            {
                builder.OpenElement(1, "a");
                builder.AddAttribute(2, "class", "nav-link nav-custom");
                builder.AddAttribute(3, "href", "#logout");
                builder.AddAttribute(4, "role", "button");
                builder.AddAttribute(5, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, HandleLogout));
                // Prevents the default action so the href does not change the page's URL fragment;
                // only HandleLogout runs.
                builder.AddEventPreventDefaultAttribute(6, "onclick", true);
                builder.AddMarkupContent(7, "<i class=\"fas fa-sign-out menu-fa-icon\"></i>");
                builder.CloseElement();
            }
            else
            {
                builder.OpenElement(8, "a");
                builder.AddAttribute(9, "class", "nav-link nav-custom");
                builder.AddAttribute(10, "href", "#logout");
                builder.AddAttribute(11, "role", "button");
                builder.AddAttribute(12, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, HandleLogout));
                builder.AddEventPreventDefaultAttribute(13, "onclick", true);
                builder.AddMarkupContent(14, "<i class=\"fas fa-sign-out menu-fa-icon ms-1 me-2\"></i>Logout\r\n        ");
                builder.CloseElement();
            }

            builder.CloseElement();
        }

        private async Task HandleLogout()
        {
            // Awaits the promise that Swal.fire returns, so execution pauses until the user closes
            // the dialog.
            var swalResult = await JS.InvokeAsync<SwalResult>("Swal.fire", new
            {
                title = "Keluar Sistem?",
                text = "Apakah Anda yakin ingin mengakhiri sesi di aplikasi Credit Life?",
                icon = "question",
                showCancelButton = true,
                confirmButtonColor = "#6c5dd3",
                cancelButtonColor = "#e05656",
                confirmButtonText = "Ya, Keluar",
                cancelButtonText = "Batal",
                reverseButtons = false
            });

            // Cancelling or dismissing the dialog, or a null result, leaves the session untouched.
            if (swalResult != null && swalResult.IsConfirmed)
            {
                await AuthProvider.SignOutAsync();
                Navigation.NavigateTo("/creditlife/login");
            }
        }
    }
}
