/*
 * Renders a Blazor pagination bar by building the render tree by hand: a "Page X of Y" label, a
 * previous button, a windowed row of page buttons and a next button. GetPaginationElements picks
 * which page numbers appear, using -1 to mark an ellipsis, and BuildRenderTree turns each entry
 * into a button. Clicks go through SelectPage, which raises PageChanged only for in-range pages.
 * The component never changes CurrentPage itself, so the parent must pass the new value back in.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace CreditLife.Components.Shared {
    public class TablePagination : ComponentBase {
        private const string DisabledButtonClass = "page-link btn btn-outline-theme disabled border border-secondary border-opacity-20";

        [Parameter] public int CurrentPage { get; set; }
        [Parameter] public int TotalPages { get; set; }
        [Parameter] public EventCallback<int> PageChanged { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder) {
            // Returning before any element is opened leaves the output empty, so a TotalPages of
            // zero or less also hides the bar.
            if (TotalPages <= 1) {
                return;
            }

            // Each builder call uses a fixed literal sequence number, so the renderer can match
            // frames between renders; reusing the same numbers on every loop pass is expected.
            builder.OpenElement(0, "nav");
            builder.AddAttribute(1, "class", "d-flex align-items-center justify-content-between bg-theme-box rounded-3 mb-4 px-4");

            builder.OpenElement(2, "p");
            builder.AddAttribute(3, "class", "fw-bold m-0");
            builder.AddContent(4, "Page ");
            builder.AddContent(5, CurrentPage);
            builder.AddContent(6, " of ");
            builder.AddContent(7, TotalPages);
            builder.CloseElement();

            builder.AddMarkupContent(8, "\r\n        \r\n        ");

            builder.OpenElement(9, "div");
            builder.AddAttribute(10, "class", "pagination mb-0 gap-1");

            // On page 1 the previous button is static disabled markup with no click handler.
            if (CurrentPage == 1) {
                builder.AddMarkupContent(11, "<button class=\"" + DisabledButtonClass + "\" type=\"button\" disabled><i class=\"fas fa-angle-double-left fa-xs fa-fw\"></i></button>");
            }
            else {
                // The target is copied into a local before the lambda is built, so the handler
                // uses the page as it was at render time.
                int previousPage = CurrentPage - 1;
                builder.OpenElement(12, "button");
                builder.AddAttribute(13, "class", "page-link btn btn-outline-theme border");
                builder.AddAttribute(14, "type", "button");
                builder.AddAttribute(15, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => SelectPage(previousPage)));
                builder.AddMarkupContent(16, "<i class=\"fas fa-angle-double-left fa-xs fa-fw\"></i>");
                builder.CloseElement();
            }

            // A -1 entry becomes a disabled ellipsis button, and every other entry becomes a page
            // button.
            foreach (int page in GetPaginationElements()) {
                if (page == -1) {
                    builder.AddMarkupContent(17, "<button class=\"" + DisabledButtonClass + "\" type=\"button\" disabled><span aria-hidden=\"true\">...</span></button>");
                }
                else {
                    if (page == CurrentPage) {
                        builder.OpenElement(18, "button");
                        builder.AddAttribute(19, "class", "page-link btn btn-theme active px-3 text-white");
                        builder.AddAttribute(20, "type", "button");
                        builder.AddAttribute(21, "style", "background: #4f46e5; border-color: #4f46e5;");
                        builder.AddContent(22, page);
                        builder.CloseElement();
                    }
                    else {
                        builder.OpenElement(23, "button");
                        builder.AddAttribute(24, "class", "page-link btn btn-outline-theme border px-3");
                        builder.AddAttribute(25, "type", "button");
                        // Each foreach pass has its own page variable, so every handler captures
                        // its own number.
                        builder.AddAttribute(26, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => SelectPage(page)));
                        builder.AddContent(27, page);
                        builder.CloseElement();
                    }
                }
            }

            // If CurrentPage is above TotalPages, the next button stays enabled, but SelectPage
            // discards the out-of-range target.
            if (CurrentPage == TotalPages) {
                builder.AddMarkupContent(28, "<button class=\"" + DisabledButtonClass + "\" type=\"button\" disabled><i class=\"fas fa-angle-double-right fa-xs fa-fw\"></i></button>");
            }
            else {
                int nextPage = CurrentPage + 1;
                builder.OpenElement(29, "button");
                builder.AddAttribute(30, "class", "page-link btn btn-outline-theme border");
                builder.AddAttribute(31, "type", "button");
                builder.AddAttribute(32, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => SelectPage(nextPage)));
                builder.AddMarkupContent(33, "<i class=\"fas fa-angle-double-right fa-xs fa-fw\"></i>");
                builder.CloseElement();
            }

            // Closes the button container and then the nav, in the reverse of the order they were
            // opened.
            builder.CloseElement();
            builder.CloseElement();
        }

        private async Task SelectPage(int page) {
            // Targets outside 1..TotalPages are dropped without raising PageChanged.
            if (page >= 1 && page <= TotalPages) {
                await PageChanged.InvokeAsync(page);
            }
        }

        private List<int> GetPaginationElements() {
            var elements = new List<int>();
            // Up to seven pages fit, so every page number is listed and no ellipsis is needed.
            if (TotalPages <= 7) {
                for (int i = 1; i <= TotalPages; i++) {
                    elements.Add(i);
                }
            }
            else {
                // Near the start, for example page 3 of 10, the list is 1,2,3,4,5,-1,10.
                if (CurrentPage <= 4) {
                    for (int i = 1; i <= 5; i++) {
                        elements.Add(i);
                    }
                    elements.Add(-1);
                    elements.Add(TotalPages);
                }
                else if (CurrentPage >= TotalPages - 3) {
                    // Near the end, for example page 8 of 10, the list is 1,-1,6,7,8,9,10.
                    elements.Add(1);
                    elements.Add(-1);
                    for (int i = TotalPages - 4; i <= TotalPages; i++) {
                        elements.Add(i);
                    }
                }
                else {
                    // In the middle, for example page 5 of 10, the list is 1,-1,4,5,6,-1,10. Each
                    // branch above seven pages yields exactly seven entries.
                    elements.Add(1);
                    elements.Add(-1);
                    elements.Add(CurrentPage - 1);
                    elements.Add(CurrentPage);
                    elements.Add(CurrentPage + 1);
                    elements.Add(-1);
                    elements.Add(TotalPages);
                }
            }
            return elements;
        }
    }
}
