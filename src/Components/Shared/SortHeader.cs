using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace CreditLife.Components.Shared {
    /// <summary>
    /// Clickable column title with a sort arrow. Clicking raises OnSort with FieldName; the caller
    /// keeps the sort state and passes it back through CurrentSortField and SortDirection ("asc"/"desc").
    /// </summary>
    public class SortHeader : ComponentBase {
        [Parameter] public string Title { get; set; } = string.Empty;
        [Parameter] public string FieldName { get; set; } = string.Empty;
        [Parameter] public string? CurrentSortField { get; set; }
        [Parameter] public string? SortDirection { get; set; }
        [Parameter] public EventCallback<string> OnSort { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder) {
            string icon = CurrentSortField != FieldName ? "fas fa-sort text-muted opacity-50"
                : SortDirection == "desc" ? "fas fa-sort-down" : "fas fa-sort-up";

            // Menu.razor already wraps this component in its own <th>, so the clickable area is a
            // div filling that cell rather than a second, nested <th>.
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "d-flex align-items-center gap-1 user-select-none");
            builder.AddAttribute(2, "style", "cursor: pointer;");
            builder.AddAttribute(3, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnSort.InvokeAsync(FieldName)));
            builder.AddContent(4, Title);
            builder.OpenElement(5, "i");
            builder.AddAttribute(6, "class", icon + " small");
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
