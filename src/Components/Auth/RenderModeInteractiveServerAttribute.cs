using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;

namespace CreditLife.Components.Auth;

/// <summary>
/// Renders the marked page interactively on the server (used by Login).
/// </summary>
public sealed class RenderModeInteractiveServerAttribute : RenderModeAttribute
{
    public override IComponentRenderMode Mode => RenderMode.InteractiveServer;
}
