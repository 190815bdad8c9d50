/*
 * Component tests for the generic TableCapsule, rendered in their own bUnit context without the
 * app fixture. One ROLE CODE column with a sort key is rendered, and filtering goes through a
 * FilterFunction on RoleName. Each selection the table reports is captured in a list, so tests
 * read the latest one. The tests cover search, two-way sorting, paging by ten, select-all across
 * pages, and pruning the selection when Items shrinks.
 */
using Bunit;
using CreditLife.Components.Shared;
using CreditLife.Models.Setup.Application;
using Microsoft.AspNetCore.Components;

namespace CreditLife.Tests;

/// <summary>TableCapsule with TableColumn children, wired as the Role page wires it.</summary>
public class TableCapsuleTests : IDisposable
{
    private readonly BunitContext ctx = new();
    /// <summary>
    /// Every list passed to SelectedItemsChanged is appended in order, so reported.Last() is the
    /// current selection.
    /// </summary>
    private readonly List<List<RoleModels>> reported = new();

    public void Dispose() => ctx.Dispose();

    /// <summary>
    /// Codes run R01 upward, and even numbers get the name Even. Roles(5) therefore has R02 and R04
    /// as its only Even rows.
    /// </summary>
    private static List<RoleModels> Roles(int count) =>
        Enumerable.Range(1, count).Select(i => new RoleModels { RoleId = i, RoleCode = $"R{i:00}", RoleName = i % 2 == 0 ? "Even" : "Odd" }).ToList();

    private IRenderedComponent<TableCapsule<RoleModels>> Render(List<RoleModels> items) =>
        ctx.Render<TableCapsule<RoleModels>>(ps => ps
            .Add(p => p.Items, items)
            .Add(p => p.FilterFunction, (r, search) => r.RoleName.Contains(search, StringComparison.OrdinalIgnoreCase))
            .Add(p => p.SelectedItemsChanged, (List<RoleModels> selected) => reported.Add(selected))
            .Add(p => p.ChildContent, (RenderFragment)(b =>
            {
                b.OpenComponent<TableColumn<RoleModels>>(0);
                b.AddAttribute(1, "Title", "ROLE CODE");
                b.AddAttribute(2, "SortKey", "RoleCode");
                b.AddAttribute(3, "CellTemplate", (RenderFragment<RoleModels>)(r => cell => cell.AddContent(0, r.RoleCode)));
                b.CloseComponent();
            })));

    /// <summary>
    /// Index 1 skips the first cell of each row and reads the ROLE CODE cell.
    /// </summary>
    private static List<string> Codes(IRenderedComponent<TableCapsule<RoleModels>> cut) =>
        cut.FindAll("tbody tr").Select(tr => tr.QuerySelectorAll("td")[1].TextContent).ToList();

    [Fact]
    public void SearchFiltersThroughFilterFunctionAndTheSortKeyHeaderSortsBothWays()
    {
        var cut = Render(Roles(5));

        cut.Find("input[type=text]").Input("even");
        Assert.Equal(["R02", "R04"], Codes(cut));

        // The first click on the code header sorts ascending, so R02 and R04 keep their order. The
        // second click reverses it.
        cut.Find("th:nth-child(2)").Click();
        Assert.Equal(["R02", "R04"], Codes(cut));
        cut.Find("th:nth-child(2)").Click();
        Assert.Equal(["R04", "R02"], Codes(cut));
    }

    [Fact]
    public void RowsPageByTenAndSelectionIsReported()
    {
        var items = Roles(12);
        var cut = Render(items);

        // Twelve rows give ten on page 1 and two on page 2, R11 and R12.
        Assert.Equal(10, Codes(cut).Count);
        Assert.Contains("Page 1 of 2", cut.Find("nav").TextContent);
        cut.FindAll("nav button").Single(b => b.TextContent == "2").Click();
        Assert.Equal(["R11", "R12"], Codes(cut));

        // On page 2 the first row checkbox belongs to R11.
        cut.Find("tbody input[type=checkbox]").Change(true);
        Assert.Equal(["R11"], reported.Last().Select(r => r.RoleCode));
        // The header checkbox selects all twelve items, not just the two on screen.
        cut.Find("thead input[type=checkbox]").Change(true);
        Assert.Equal(12, reported.Last().Count);

        // A reloaded list drops the selected rows it no longer holds.
        cut.Render(ps => ps.Add(p => p.Items, items.Take(3).ToList()));
        // Only the first three items remain after the re-render. They were all selected, so the
        // reported selection shrinks to 3.
        Assert.Equal(3, reported.Last().Count);
    }
}
