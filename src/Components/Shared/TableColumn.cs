using Microsoft.AspNetCore.Components;

namespace CreditLife.Components.Shared {
    /// <summary>
    /// Declares one column of the enclosing TableCapsule. It renders nothing itself; it registers
    /// with the parent table, which reads Title, SortKey, Class and CellTemplate when drawing.
    /// </summary>
    public class TableColumn<TItem> : ComponentBase {
        [CascadingParameter] public TableCapsule<TItem> Parent { get; set; } = default!;

        [Parameter] public string Title { get; set; } = string.Empty;
        [Parameter] public RenderFragment<TItem>? CellTemplate { get; set; }
        [Parameter] public string? SortKey { get; set; }
        [Parameter] public string? Class { get; set; }

        protected override void OnInitialized() {
            Parent.AddColumn(this);
        }
    }
}
