/*
 * Renders the sign-in page as a hand-built render tree: an optional session-timeout alert, then an
 * EditForm whose username and password inputs bind into loginModel and are checked by
 * data-annotation validation. On initialization, a user who is already authenticated is sent
 * straight to the executive dashboard. After the first render, a sessionStorage flag decides
 * whether the timeout alert is shown. A valid submit runs HandleLogin, which calls the login
 * service, stores the session through the custom authentication state provider and reloads into
 * the dashboard, or else shows a Swal error dialog; isProcessing is shared by that handler and the
 * markup to lock the form while a request runs.
 */
using System.Linq.Expressions;
using CreditLife.Models.Auth;
using CreditLife.Services.Auth;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;

namespace CreditLife.Components.Auth
{
    /// <summary>
    /// The page answers this route, renders inside the auth layout and runs in interactive server
    /// mode, so its event handlers and JS interop calls go over the live server connection.
    /// </summary>
    [Microsoft.AspNetCore.Components.Route("/creditlife/login")]
    [Microsoft.AspNetCore.Components.Layout(typeof(Layout.AuthLayout))]
    [RenderModeInteractiveServer]
    // design for login page
    public class Login : ComponentBase
    {
        /// <summary>
        /// Set for the duration of HandleLogin; while it is true the inputs and submit button are
        /// disabled, the button shows a spinner, and a second submit returns at once.
        /// </summary>
        private bool isProcessing = false;

        [Inject] private IJSRuntime JS { get; set; } = default!;
        [Inject] private NavigationManager Navigation { get; set; } = default!;
        [Inject] private CustomAuthenticationStateProvider customAuthStateProvider { get; set; } = default!;
        [Inject] private AuthLoginServices LocalAuthService { get; set; } = default!;

        /// <summary>
        /// Only set to true by OnAfterRenderAsync when the timeout flag is found; while it is true
        /// the warning alert is rendered above the form.
        /// </summary>
        public bool IsTimeout { get; set; } = false;
        /// <summary>
        /// Flipped by the eye button, and it drives both passwordInputType and passwordIconClass,
        /// so the input type and the icon change together.
        /// </summary>
        private bool showPassword = false;

        /// <summary>
        /// One instance for the page lifetime: the input callbacks write into it and HandleLogin
        /// passes it to the login service.
        /// </summary>
        private AuthLoginModel loginModel = new AuthLoginModel();

        private string passwordInputType => showPassword ? "text" : "password";
        private string passwordIconClass => showPassword ? "fad fa-eye-slash" : "fad fa-eye";

        /// <summary>
        /// Sequence numbers are fixed literals so the renderer can match frames between renders;
        /// new frames need fresh, unused numbers. Numbers 15 to 69 belong to BuildLoginForm, which
        /// is why the markup after the form continues at 70.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PageTitle>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(title =>
            {
                title.AddContent(2, "Claps - Welcome to Login Pages");
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(3, "\r\n\r\n");

            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "auth-card");
            builder.AddMarkupContent(6, "<div class=\"left-panel\"><div class=\"dots-ornament\"></div>\r\n        <div class=\"plus-1\">+</div>\r\n        <div class=\"plus-2\">+</div>\r\n        <div class=\"circle-1\"></div>\r\n        <div class=\"circle-2\"></div>\r\n\r\n        <div class=\"fs-2\">CLAPS!</div>\r\n        <p>Welcome to Claps Credit Life Quatedor Processing System</p></div>\r\n\r\n    ");

            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "right-panel");

            // Always false on the first render, because the flag is read only after rendering; the
            // alert appears on the re-render that OnAfterRenderAsync requests.
            if (IsTimeout)
            {
                builder.AddMarkupContent(9, "<div class=\"alert alert-warning alert-dismissible fade show text-center shadow-sm mb-4\" style=\"font-size: 0.85rem;\" role=\"alert\"><i class=\"fas fa-clock me-2\"></i>\r\n                <strong>Sesi Berakhir!</strong><br>\r\n                Anda telah otomatis dikeluarkan dari sistem karena tidak ada aktivitas selama 5 menit. Silakan login kembali.\r\n                <button type=\"button\" class=\"btn-close\" data-bs-dismiss=\"alert\" aria-label=\"Close\"></button></div>");
            }

            builder.AddMarkupContent(10, "<h2 class=\"form-headline mb-5\">Sign In</h2>\r\n\r\n        ");

            builder.OpenComponent<EditForm>(11);
            builder.AddComponentParameter(12, "Model", loginModel);
            // EditForm calls HandleLogin only when validation passes; passing this as the receiver
            // makes the page re-render after the handler finishes.
            builder.AddComponentParameter(13, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, HandleLogin));
            // The fragment ignores its EditContext argument and writes the form body into the
            // builder that EditForm supplies; EditForm cascades its EditContext, which the
            // validator and validation messages inside pick up.
            builder.AddAttribute(14, "ChildContent", (RenderFragment<EditContext>)(editContext => form => BuildLoginForm(form)));
            builder.CloseComponent();

            builder.AddMarkupContent(70, "\r\n\r\n        ");
            builder.AddMarkupContent(71, "<div class=\"footer-link\">\r\n            New here? <a href=\"javascript:void(0)\">Create an Account</a></div>");

            builder.CloseElement();
            builder.CloseElement();
        }

        private void BuildLoginForm(RenderTreeBuilder form)
        {
            // Connects the model's data-annotation attributes to the cascaded EditContext, so
            // OnValidSubmit fires only when they pass and ValidationMessage has messages to show.
            form.OpenComponent<DataAnnotationsValidator>(15);
            form.CloseComponent();
            form.AddMarkupContent(16, "\r\n\r\n            ");

            // Username
            form.OpenElement(17, "div");
            form.AddAttribute(18, "class", "mb-3");
            form.OpenElement(19, "div");
            form.AddAttribute(20, "class", "input-group border rounded-4");
            form.AddMarkupContent(21, "<i class=\"fad fa-user input-group-text rounded-start-4 border-0 px-3 text-muted bs-secondary-color\"></i>\r\n                    ");
            form.OpenComponent<InputText>(22);
            form.AddComponentParameter(23, "class", "form-control rounded-end-4 border-0");
            form.AddComponentParameter(24, "placeholder", "Username or email");
            // InputText declares no class, placeholder or disabled parameter, so these pass
            // through as extra attributes onto the rendered input element; disabled follows
            // isProcessing.
            form.AddComponentParameter(25, "disabled", isProcessing);
            form.AddComponentParameter(26, "Value", loginModel.Username);
            form.AddComponentParameter(27, "ValueChanged", EventCallback.Factory.Create<string>(this, (string value) =>
            {
                loginModel.Username = value;
            }));
            // ValueExpression tells the EditContext which model field this input edits; it names
            // the same property as the ValidationMessage For expression below, so both refer to
            // one field.
            form.AddComponentParameter(28, "ValueExpression", (Expression<Func<string>>)(() => loginModel.Username));
            form.CloseComponent();
            form.CloseElement();
            form.AddMarkupContent(29, "\r\n                ");
            form.OpenElement(30, "div");
            form.AddAttribute(31, "class", "text-danger small px-3");
            form.OpenComponent<ValidationMessage<string>>(32);
            form.AddComponentParameter(33, "For", (Expression<Func<string>>)(() => loginModel.Username));
            form.CloseComponent();
            form.CloseElement();
            form.CloseElement();
            form.AddMarkupContent(34, "\r\n\r\n            ");

            // Password
            form.OpenElement(35, "div");
            form.AddAttribute(36, "class", "mb-3");
            form.OpenElement(37, "div");
            form.AddAttribute(38, "class", "input-group border rounded-4");
            form.AddMarkupContent(39, "<i class=\"fad fa-lock input-group-text rounded-start-4 border-0 px-3 text-muted bs-secondary-color\"></i>\r\n                    ");
            form.OpenComponent<InputText>(40);
            form.AddComponentParameter(41, "type", passwordInputType);
            form.AddComponentParameter(42, "class", "form-control rounded-end-4 border-0");
            form.AddComponentParameter(43, "placeholder", "Password");
            form.AddComponentParameter(44, "disabled", isProcessing);
            form.AddComponentParameter(45, "Value", loginModel.Password);
            form.AddComponentParameter(46, "ValueChanged", EventCallback.Factory.Create<string>(this, (string value) =>
            {
                loginModel.Password = value;
            }));
            form.AddComponentParameter(47, "ValueExpression", (Expression<Func<string>>)(() => loginModel.Password));
            form.CloseComponent();
            form.AddMarkupContent(48, "\r\n                    ");
            form.OpenElement(49, "button");
            // The button type keeps this click from submitting the surrounding form; it only
            // toggles visibility and re-renders.
            form.AddAttribute(50, "type", "button");
            form.AddAttribute(51, "class", "btn btn-sm rounded-circle position-absolute top-50 end-0 translate-middle-y me-1");
            form.AddAttribute(52, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, TogglePasswordVisibility));
            form.AddAttribute(53, "style", "z-index: 9999;");
            form.OpenElement(54, "i");
            form.AddAttribute(55, "class", passwordIconClass);
            form.CloseElement();
            form.CloseElement();
            form.CloseElement();
            form.AddMarkupContent(56, "\r\n                ");
            form.OpenElement(57, "div");
            form.AddAttribute(58, "class", "text-danger small px-3");
            form.OpenComponent<ValidationMessage<string>>(59);
            form.AddComponentParameter(60, "For", (Expression<Func<string>>)(() => loginModel.Password));
            form.CloseComponent();
            form.CloseElement();
            form.CloseElement();
            form.AddMarkupContent(61, "\r\n\r\n            ");

            form.AddMarkupContent(62, "<div class=\"extra-options\"><div class=\"form-check mb-0\"><input class=\"form-check-input\" type=\"checkbox\" id=\"rememberMe\">\r\n                    <label class=\"form-check-label text-secondary\" for=\"rememberMe\">\r\n                        Remember me\r\n                    </label></div>\r\n                <a href=\"javascript:void(0)\">Forgot password?</a></div>\r\n\r\n            ");

            // Submit
            form.OpenElement(63, "button");
            form.AddAttribute(64, "type", "submit");
            form.AddAttribute(65, "class", "btn-submit rounded-4");
            form.AddAttribute(66, "disabled", isProcessing);
            if (isProcessing)
            {
                form.AddMarkupContent(67, "<span class=\"spinner-border spinner-border-sm me-2\" role=\"status\"></span>\r\n                    ");
                form.AddMarkupContent(68, "<span>Signing In...</span>");
            }
            else
            {
                form.AddMarkupContent(69, "<span>Sign In</span>");
            }
            form.CloseElement();
        }

        private void TogglePasswordVisibility()
        {
            showPassword = !showPassword;
        }

        /// <summary>
        /// Asks the custom provider for the current state; a user already signed in is moved to the
        /// executive dashboard with in-app navigation instead of seeing the form.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            var authState = await customAuthStateProvider.GetAuthenticationStateAsync();

            if (authState.User.Identity != null && authState.User.Identity.IsAuthenticated)
            {
                Navigation.NavigateTo("/creditlife/dashboard/executive");
            }
        }

        /// <summary>
        /// JS interop is used here, after rendering, where the browser's sessionStorage can be
        /// reached, and only on the first render. Any stored value other than the string true
        /// leaves the alert hidden.
        /// </summary>
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                // Cek apakah ada penanda timeout dari update session
                var isTimeoutStr = await JS.InvokeAsync<string>("sessionStorage.getItem", "isSessionTimeout");

                if (isTimeoutStr == "true")
                {
                    IsTimeout = true;
                    StateHasChanged(); // Perbarui tampilan halaman untuk memunculkan alert
                    await JS.InvokeVoidAsync("sessionStorage.removeItem", "isSessionTimeout"); // Hapus penanda agar tidak muncul setiap refresh
                }
            }
        }

        private async Task HandleLogin()
        {
            // Ignores a submit that arrives while a previous one is still waiting on the service.
            if (isProcessing) return;

            isProcessing = true;
            StateHasChanged(); // Memaksa tampilan Blazor Server untuk melukis ulang seketika ke layar pengguna

            try
            {
                var result = await LocalAuthService.LoginAsync(loginModel);

                // Both a success flag and a user object are required; any other result falls
                // through to the error dialog.
                if (result.Success && result.User != null)
                {
                    await Task.Delay(250); // Memberikan jeda luang bagi SignalR circuit untuk menstabilkan koneksi

                    await customAuthStateProvider.SignInAsync(new UserSession
                    {
                        UserId = result.User.UserId,
                        Username = result.User.Username
                    });
                    // forceLoad makes the browser do a full page load of the dashboard instead of
                    // in-app routing, once SignInAsync has stored the session.
                    Navigation.NavigateTo("/creditlife/dashboard/executive", forceLoad: true);
                }
                else
                {
                    // result.Message from the service is shown as the dialog's HTML, so its <br>
                    // breaks the line. The page must load the global Swal object for this call.
                    await JS.InvokeVoidAsync("Swal.fire", new
                    {
                        title = "Otentikasi Gagal",
                        html = result.Message,
                        icon = "error",
                        confirmButtonColor = "#4f46e5"
                    });
                }
            }
            catch (Exception ex)
            {
                // Any exception from the service or from sign-in is shown as plain text, because
                // this dialog uses text rather than html, with the exception message appended.
                await JS.InvokeVoidAsync("Swal.fire", new
                {
                    title = "System Error",
                    text = "Terjadi kendala server internal: " + ex.Message,
                    icon = "error"
                });
            }
            finally
            {
                // Runs on every path, so the form unlocks and the button returns to its normal
                // label even after an error.
                isProcessing = false;
                StateHasChanged();
            }
        }
    }
}
