/*
 * Sets up routing under a cascading authentication state. The router finds pages in the Program
 * assembly and shows the 404 component inside ErrorLayout for unknown paths. It wraps each matched
 * page in a guard: the Login page goes through GuestGuard with AuthLayout as its default layout,
 * and every other page goes through AuthGuard with MainLayout. After each match, focus moves to
 * the page's first h1.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using CreditLife.Components.Layout;
using CreditLife.Components.Auth;
using CreditLife.Components.Errors;

namespace CreditLife.Components;

public class Routes : ComponentBase
{
	protected override void BuildRenderTree(RenderTreeBuilder builder)
	{
		// Descendants, including both guards, can read the current authentication state from this
		// cascading value.
		builder.OpenComponent<CascadingAuthenticationState>(0);
		builder.AddAttribute(1, "ChildContent", (RenderFragment)(stateBuilder =>
		{
			stateBuilder.OpenComponent<Router>(2);
			stateBuilder.AddComponentParameter(3, "AppAssembly", typeof(Program).Assembly);

			stateBuilder.AddAttribute(4, "NotFound", (RenderFragment)(notFoundBuilder =>
			{
				notFoundBuilder.OpenComponent<LayoutView>(5);
				notFoundBuilder.AddComponentParameter(6, "Layout", typeof(ErrorLayout));
				notFoundBuilder.AddAttribute(7, "ChildContent", (RenderFragment)(layoutBuilder =>
				{
					layoutBuilder.OpenComponent<_404>(8);
					layoutBuilder.CloseComponent();
				}));
				notFoundBuilder.CloseComponent();
			}));

			stateBuilder.AddAttribute(9, "Found", (RenderFragment<RouteData>)(routeData => foundBuilder =>
			{
				// The comparison is by exact page type, so only Login is treated as a guest page;
				// any other page, even one linked from it, gets AuthGuard.
				if (routeData.PageType == typeof(Login))
				{
					foundBuilder.OpenComponent<GuestGuard>(10);
					foundBuilder.AddAttribute(11, "ChildContent", (RenderFragment)(guardBuilder =>
					{
						guardBuilder.OpenComponent<RouteView>(12);
						guardBuilder.AddComponentParameter(13, "RouteData", routeData);
						// DefaultLayout applies only when the page declares no layout of its own.
						guardBuilder.AddComponentParameter(14, "DefaultLayout", typeof(AuthLayout));
						guardBuilder.CloseComponent();
					}));
					foundBuilder.CloseComponent();
				}
				else
				{
					foundBuilder.OpenComponent<AuthGuard>(15);
					foundBuilder.AddAttribute(16, "ChildContent", (RenderFragment)(guardBuilder =>
					{
						guardBuilder.OpenComponent<RouteView>(17);
						guardBuilder.AddComponentParameter(18, "RouteData", routeData);
						guardBuilder.AddComponentParameter(19, "DefaultLayout", typeof(MainLayout));
						guardBuilder.CloseComponent();
					}));
					foundBuilder.CloseComponent();
				}

				foundBuilder.OpenComponent<FocusOnNavigate>(20);
				foundBuilder.AddComponentParameter(21, "RouteData", routeData);
				foundBuilder.AddComponentParameter(22, "Selector", "h1");
				foundBuilder.CloseComponent();
			}));

			stateBuilder.CloseComponent();
		}));
		builder.CloseComponent();
	}
}
