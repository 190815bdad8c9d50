/*
 * Renders one menu as a table row and then, after closing that row, renders each of its children
 * as another instance of the same component one level deeper, so a whole menu tree comes out as a
 * flat run of table rows. Every descendant receives the same SelectedIds list and the same four
 * callbacks unchanged, so rows at all depths report to one owner. A row never edits the selection
 * itself: ticking a box only sends the menu id upward, and the checked state changes only when the
 * owner re-renders with an updated list.
 */
using CreditLife.Models.Setup.Application;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace CreditLife.Components.Pages.Setup.Application;

public class MenuRow : ComponentBase
{
    [Parameter] public MenuModels Menu { get; set; } = new();
    [Parameter] public int Level { get; set; } = 0;
    /// <summary>
    /// The same list instance is handed down to every nested row; this component only reads it,
    /// through IsSelected.
    /// </summary>
    [Parameter] public List<int> SelectedIds { get; set; } = new();

    [Parameter] public EventCallback<int> OnSelectionChanged { get; set; }
    [Parameter] public EventCallback<MenuModels> OnAddSubMenu { get; set; }
    [Parameter] public EventCallback<MenuModels> OnEdit { get; set; }
    [Parameter] public EventCallback<MenuModels> OnDelete { get; set; }

    /// <summary>
    /// Indent grows by 24 pixels per level: level 0 gives 0, level 1 gives 24, level 3 gives 72.
    /// </summary>
    private int IndentSize => Level * 24;
    private bool IsSelected => SelectedIds.Contains(Menu.MenuId);

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Only top-level rows get the bold white style; all deeper rows share the muted, smaller
        // style.
        var rowClass = Level == 0 ? "fw-bold bg-white" : "text-secondary small bg-light bg-opacity-25";
        builder.OpenElement(0, "tr");
        builder.AddAttribute(1, "class", "align-middle " + rowClass);

        // Selection checkbox
        builder.OpenElement(2, "td");
        builder.AddAttribute(3, "class", "text-center");
        builder.OpenElement(4, "input");
        builder.AddAttribute(5, "type", "checkbox");
        builder.AddAttribute(6, "class", "form-check-input");
        builder.AddAttribute(7, "checked", IsSelected);
        // The handler ignores the new checked value and forwards just the menu id, so the receiver
        // sees each change as a toggle of that id.
        builder.AddAttribute(8, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, OnCheckboxChanged));
        builder.CloseElement();
        builder.CloseElement();

        // Indented name with code below
        var indent = IndentSize == 0 ? "12" : IndentSize.ToString();
        builder.OpenElement(9, "td");
        // A zero indent at level 0 is replaced by 12px, so top-level names keep some left padding;
        // nested rows use the computed value, for example 48px at level 2.
        builder.AddAttribute(10, "style", $"padding-left: {indent}px !important;");
        builder.OpenElement(11, "div");
        builder.AddAttribute(12, "class", "d-flex align-items-center gap-2");
        if (Level > 0)
        {
            // The tree connector glyph appears only on nested rows, next to the indented name.
            builder.AddMarkupContent(13, "<span class=\"text-muted opacity-50\">├─</span>");
        }
        builder.OpenElement(14, "div");
        builder.AddAttribute(15, "class", "d-flex flex-column");
        builder.OpenElement(16, "span");
        builder.AddContent(17, Menu.MenuName);
        builder.CloseElement();
        builder.OpenElement(18, "small");
        builder.AddAttribute(19, "class", "text-muted fw-mono");
        builder.AddAttribute(20, "style", "font-size: 0.65rem;");
        builder.AddContent(21, Menu.MenuCode);
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();

        // Icon
        builder.OpenElement(22, "td");
        builder.OpenElement(23, "i");
        // MenuIcon is used directly as the icon's class list; if it is null, the concatenation
        // leaves only " text-theme fa-fw".
        builder.AddAttribute(24, "class", Menu.MenuIcon + " text-theme fa-fw");
        builder.CloseElement();
        builder.CloseElement();

        // Url
        builder.OpenElement(25, "td");
        // A null or empty URL shows a faded dash in place of an empty code element.
        if (!string.IsNullOrEmpty(Menu.MenuUrl))
        {
            builder.OpenElement(26, "code");
            builder.AddAttribute(27, "class", "text-secondary bg-light px-1.5 py-0.5 rounded border border-secondary border-opacity-10");
            builder.AddContent(28, Menu.MenuUrl);
            builder.CloseElement();
        }
        else
        {
            builder.AddMarkupContent(29, "<span class=\"text-muted opacity-50 italic\">-</span>");
        }
        builder.CloseElement();

        // Display order
        builder.OpenElement(30, "td");
        builder.AddAttribute(31, "class", "text-center");
        builder.AddContent(32, Menu.DisplayOrder);
        builder.CloseElement();

        // Visibility
        builder.OpenElement(33, "td");
        // Visibility and active status are separate flags, each rendered with its own label.
        if (Menu.IsVisible)
        {
            builder.AddMarkupContent(34, "<span class=\"text-success\"><i class=\"fas fa-eye fa-sm me-1\"></i>Yes</span>");
        }
        else
        {
            builder.AddMarkupContent(35, "<span class=\"text-muted\"><i class=\"fas fa-eye-slash fa-sm me-1\"></i>No</span>");
        }
        builder.CloseElement();

        // Status
        builder.OpenElement(36, "td");
        if (Menu.IsActive)
        {
            builder.AddMarkupContent(37, "<span class=\"badge rounded-pill text-bg-success\" style=\"font-size: 0.7rem;\">Active</span>");
        }
        else
        {
            builder.AddMarkupContent(38, "<span class=\"badge rounded-pill text-bg-danger\" style=\"font-size: 0.7rem;\">Inactive</span>");
        }
        builder.CloseElement();

        // Actions
        builder.OpenElement(39, "td");
        builder.AddAttribute(40, "class", "text-center");
        builder.OpenElement(41, "div");
        builder.AddAttribute(42, "class", "d-flex justify-content-center gap-1");

        // Each of the three buttons passes this row's own MenuModels object to its callback, not a
        // copy of its fields.
        builder.OpenElement(43, "button");
        builder.AddAttribute(44, "class", "btn btn-sm btn-outline-success bg-white shadow-sm px-2 py-1");
        builder.AddAttribute(45, "title", "Tambah Sub Menu Disini");
        builder.AddAttribute(46, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnAddSubMenuClick));
        builder.AddMarkupContent(47, "<i class=\"fad fa-plus\"></i>");
        builder.CloseElement();

        builder.OpenElement(48, "button");
        builder.AddAttribute(49, "class", "btn btn-sm btn-outline-warning bg-white shadow-sm px-2 py-1");
        builder.AddAttribute(50, "title", "Edit Menu");
        builder.AddAttribute(51, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnEditClick));
        builder.AddMarkupContent(52, "<i class=\"fad fa-pencil-alt\"></i>");
        builder.CloseElement();

        builder.OpenElement(53, "button");
        builder.AddAttribute(54, "class", "btn btn-sm btn-outline-danger bg-white shadow-sm px-2 py-1");
        builder.AddAttribute(55, "title", "Hapus Menu");
        builder.AddAttribute(56, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnDeleteClick));
        builder.AddMarkupContent(57, "<i class=\"fad fa-trash-alt\"></i>");
        builder.CloseElement();

        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();

        // Child menus, one level deeper
        if (Menu.Children != null && Menu.Children.Any())
        {
            // Children are sorted by DisplayOrder only for rendering; the Children collection
            // keeps its order. OrderBy is stable, so entries with equal DisplayOrder stay in their
            // existing sequence. A null or empty Children renders no further rows, which is where
            // the recursion stops.
            foreach (var child in Menu.Children.OrderBy(c => c.DisplayOrder))
            {
                // No key is set, so on re-render child rows are matched by their position in this
                // sorted order.
                builder.OpenComponent<MenuRow>(58);
                builder.AddComponentParameter(59, nameof(Menu), child);
                // Level + 1 drives both the child's indent and its lighter row style.
                builder.AddComponentParameter(60, nameof(Level), Level + 1);
                builder.AddComponentParameter(61, nameof(SelectedIds), SelectedIds);
                builder.AddComponentParameter(62, nameof(OnSelectionChanged), OnSelectionChanged);
                builder.AddComponentParameter(63, nameof(OnAddSubMenu), OnAddSubMenu);
                builder.AddComponentParameter(64, nameof(OnEdit), OnEdit);
                builder.AddComponentParameter(65, nameof(OnDelete), OnDelete);
                builder.CloseComponent();
            }
        }
    }

    /// <summary>
    /// The event's value is not read; only this row's menu id is sent.
    /// </summary>
    private async Task OnCheckboxChanged(ChangeEventArgs e)
    {
        await OnSelectionChanged.InvokeAsync(Menu.MenuId);
    }

    /// <summary>
    /// Each handler awaits the parent's callback, so any async work in the owner finishes before
    /// the event completes.
    /// </summary>
    private async Task OnAddSubMenuClick() => await OnAddSubMenu.InvokeAsync(Menu);
    private async Task OnEditClick() => await OnEdit.InvokeAsync(Menu);
    private async Task OnDeleteClick() => await OnDelete.InvokeAsync(Menu);
}
