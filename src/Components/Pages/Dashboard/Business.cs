/*
 * Renders a routed dashboard page, inside the main layout, made entirely of fixed markup. One
 * render pass sets the browser tab title, then builds a header with a period selector, four
 * headline metric cards, a partner performance table and a product distribution panel. All
 * figures, percentages and bar widths are literal text in the markup strings, so no state,
 * parameters or injected services feed the output. Every render yields the same tree, and changing
 * a number means editing the string that holds it.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using System.Runtime.CompilerServices;
#nullable disable
namespace CreditLife.Components.Pages.Dashboard
{
    /// <summary>
    /// The layout attribute makes the router render this page as the body of MainLayout, so shared
    /// navigation and chrome come from that layout rather than from this tree.
    /// </summary>
    [Microsoft.AspNetCore.Components.Layout(typeof(CreditLife.Components.Layout.MainLayout))]
    [Microsoft.AspNetCore.Components.Route("/creditlife/dashboard/business")]
    public class Business : Microsoft.AspNetCore.Components.ComponentBase
    {
        /// <summary>
        /// Builds the whole page in one pass. Each Open call must be matched by a Close call in
        /// nesting order. The integer passed with every call is a sequence number that the
        /// renderer's diffing uses to match frames between renders, so each must stay unique and
        /// keep its position in the code. Reusing or reordering them can make the diff pair the
        /// wrong frames.
        /// </summary>
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            // PageTitle is a component, not an element, so its text goes through the ChildContent
            // render fragment below instead of AddContent on the outer builder.
            __builder.OpenComponent<Microsoft.AspNetCore.Components.Web.PageTitle>(0);
            // The lambda writes to its own builder, yet its sequence number continues the outer
            // numbering, so numbers stay distinct across the whole method.
            __builder.AddAttribute(1, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.AddContent(2, "Claps - Business Dashbaord");
            }
            ));
            // Ends the PageTitle component opened above; without it the following div would become
            // the component's content.
            __builder.CloseComponent();
            // Whitespace-only markup keeps the spacing between top-level nodes as text nodes. It
            // changes no layout rule, but it is part of the frame sequence.
            __builder.AddMarkupContent(3, "\r\n\r\n");
            // The outer container div stays open until the very last Close call, so every later
            // section is a child of it.
            __builder.OpenElement(4, "div");
            __builder.AddAttribute(5, "class", "container-fluid px-lg-4 py-lg-3");
            // Header row: the flex classes push the title block to the left and the selector group
            // to the right.
            __builder.OpenElement(6, "div");
            __builder.AddAttribute(7, "class", "d-flex justify-content-between align-items-center mb-4");
            // The title and subtitle never change, so they are emitted as one raw markup frame
            // instead of separate elements.
            __builder.AddMarkupContent(8, "<div><h4 class=\"fw-bold text-dark mb-1\">Business & Analytics Dashboard</h4>\r\n            <p class=\"text-muted small mb-0\">High-level insights into strategic growth, portfolio distribution, and partner performance metrics.</p></div>\r\n        ");
            __builder.OpenElement(9, "div");
            __builder.AddAttribute(10, "class", "d-flex gap-2");
            // The select has no value binding or change handler, so choosing a period leaves the
            // rendered figures as they are. With no option marked selected, the browser shows the
            // first one, "YTD", initially.
            __builder.OpenElement(11, "select");
            __builder.AddAttribute(12, "class", "form-select form-select-sm bg-white border-theme text-theme fw-bold rounded-3 shadow-sm");
            __builder.AddAttribute(13, "style", "max-width: 200px;");
            // Each option is built with separate frames: an open, a value attribute, a content
            // frame and a close. The whitespace frames between options mirror the indentation.
            __builder.OpenElement(14, "option");
            __builder.AddAttribute(15, "value", "YTD");
            __builder.AddContent(16, "Year to Date (2026)");
            __builder.CloseElement();
            __builder.AddMarkupContent(17, "\r\n                ");
            __builder.OpenElement(18, "option");
            __builder.AddAttribute(19, "value", "Q1");
            __builder.AddContent(20, "Q1 Overview");
            __builder.CloseElement();
            __builder.AddMarkupContent(21, "\r\n                ");
            __builder.OpenElement(22, "option");
            __builder.AddAttribute(23, "value", "Q2");
            __builder.AddContent(24, "Q2 Overview");
            __builder.CloseElement();
            __builder.AddMarkupContent(25, "\r\n                ");
            __builder.OpenElement(26, "option");
            __builder.AddAttribute(27, "value", "MTH");
            __builder.AddContent(28, "This Month");
            __builder.CloseElement();
            // These three closes end, in order, the select, the selector group div and the header
            // row div; dropping one would nest the metric cards inside the header.
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            // Separates the header from the metric row with whitespace only.
            __builder.AddMarkupContent(29, "\r\n\r\n    ");
            // Four cards sit in a responsive grid: one per row on the smallest screens, two from
            // the sm breakpoint and four from xl. Each card shows a label, a headline value, a
            // badge or status and a note. The values are literals, so a new figure must be typed
            // into this string.
            __builder.AddMarkupContent(30, "<div class=\"row g-3 mb-4\"><div class=\"col-12 col-sm-6 col-xl-3\"><div class=\"card h-100 border-0 shadow-sm p-3 bg-white\"><small class=\"text-uppercase text-muted fw-bold tracking-wider\" style=\"font-size: 0.72rem;\">Premium Growth Rate</small>\r\n                <div class=\"d-flex align-items-baseline justify-content-between mt-2\"><h4 class=\"fw-bold text-dark mb-0\">+14.8%</h4>\r\n                    <span class=\"badge bg-success bg-opacity-10 text-success rounded-pill px-2\" style=\"font-size: 0.72rem;\"><i class=\"fas fa-caret-up\"></i> Target 12%</span></div>\r\n                <div class=\"mt-2 text-muted\" style=\"font-size: 0.72rem;\">Akselerasi produksi melampaui target tahunan YTD.</div></div></div>\r\n\r\n        <div class=\"col-12 col-sm-6 col-xl-3\"><div class=\"card h-100 border-0 shadow-sm p-3 bg-white\"><small class=\"text-uppercase text-muted fw-bold tracking-wider\" style=\"font-size: 0.72rem;\">Overall Loss Ratio</small>\r\n                <div class=\"d-flex align-items-baseline justify-content-between mt-2\"><h4 class=\"fw-bold text-dark mb-0\">12.64%</h4>\r\n                    <span class=\"text-success fw-bold\" style=\"font-size: 0.72rem;\"><i class=\"fas fa-check-circle\"></i> Sangat Sehat</span></div>\r\n                <div class=\"mt-2 text-muted\" style=\"font-size: 0.72rem;\">Batas aman limitansi portofolio klaim maksimal 35%.</div></div></div>\r\n\r\n        <div class=\"col-12 col-sm-6 col-xl-3\"><div class=\"card h-100 border-0 shadow-sm p-3 bg-white\"><small class=\"text-uppercase text-muted fw-bold tracking-wider\" style=\"font-size: 0.72rem;\">Avg. Sum Assured / Case</small>\r\n                <div class=\"d-flex align-items-baseline justify-content-between mt-2\"><h4 class=\"fw-bold text-dark mb-0\">IDR 315.8 M</h4>\r\n                    <span class=\"text-muted fw-semibold\" style=\"font-size: 0.72rem;\">KPR Dominant</span></div>\r\n                <div class=\"mt-2 text-muted\" style=\"font-size: 0.72rem;\">Rata-rata uang pertanggungan per debitur retail.</div></div></div>\r\n\r\n        <div class=\"col-12 col-sm-6 col-xl-3\"><div class=\"card h-100 border-0 shadow-sm p-3 bg-white\"><small class=\"text-uppercase text-muted fw-bold tracking-wider\" style=\"font-size: 0.72rem;\">STP Conversion Rate</small>\r\n                <div class=\"d-flex align-items-baseline justify-content-between mt-2\"><h4 class=\"fw-bold text-dark mb-0\">91.2%</h4>\r\n                    <span class=\"badge bg-theme-light text-theme rounded-pill px-2\" style=\"font-size: 0.72rem;\">Auto-UW High</span></div>\r\n                <div class=\"mt-2 text-muted\" style=\"font-size: 0.72rem;\">Persentase data lolos Straight Through Processing.</div></div></div></div>\r\n\r\n    ");
            // The partner table and the product panel share one markup frame, split across a
            // string concatenation only for length. Each row's loss ratio badge reads as claim
            // over GWP; for the first row, 1.39 / 11.02 ≈ 12.6%. The product amounts sum to 18.37
            // + 3.67 + 2.46 = 24.50, equal to the four partner GWP totals, 11.02 + 7.35 + 3.67 +
            // 2.46. The mortgage amount equals the first two rows, both KPR products: 11.02 + 7.35
            // = 18.37. The progress bar widths are fixed percentages, not computed: 18.37 / 24.50
            // ≈ 75%, 3.67 / 24.50 ≈ 15% and 2.46 / 24.50 ≈ 10%. Any amount change needs the
            // matching width, and the 75% in the insight note, edited by hand.
            __builder.AddMarkupContent(31, "<div class=\"row g-4 mb-4\"><div class=\"col-12 col-lg-7\"><div class=\"card border-0 shadow-sm bg-white p-3 h-100\"><div class=\"d-flex justify-content-between align-items-center mb-3\"><h6 class=\"fw-bold text-dark mb-0\"><i class=\"fas fa-building text-theme me-2\"></i>B2B Partner Performance Summary</h6>\r\n                    <span class=\"text-muted\" style=\"font-size: 0.72rem;\">Sorted by Highest GWP</span></div>\r\n                <div class=\"table-responsive\"><table class=\"table table-hover align-middle mb-0\"><thead class=\"table-light text-uppercase text-muted fw-bold\" style=\"font-size: 0.75rem;\"><tr><th class=\"border-0 py-2\">Partner Name</th>\r\n                                <th class=\"border-0 py-2 text-end\">Total GWP</th>\r\n      " +
                        "                          <th class=\"border-0 py-2 text-end\">Claim Amount</th>\r\n                                <th class=\"border-0 py-2 text-center\">Loss Ratio</th>\r\n                                <th class=\"border-0 py-2 text-center\">Trend Status</th></tr></thead>\r\n                        <tbody style=\"font-size: 0.82rem;\"><tr class=\"border-bottom border-light\"><td class=\"py-3\"><div class=\"fw-bold text-dark\">Bank Mandiri</div>\r\n                                    <small class=\"text-muted\" style=\"font-size: 0.72rem;\">Product: KPR Regular</small></td>\r\n                                <td class=\"text-end fw-semibold py-3\">11.02 B</td>\r\n                                <td class=\"text-end text-muted py-3\">1.39 B</td>\r\n                                <td class=\"text-center py-3\"><span class=\"badge bg-success bg-opacity-10 text-success\" style=\"font-size: 0.72rem;\">12.6%</span></td>\r\n                                <td class=\"text-center text-success py-3\"><i class=\"fas fa-chart-line\"></i> Rising</td></tr>\r\n                            <tr class=\"border-bottom border-light\"><td class=\"py-3\"><div class=\"fw-bold text-dark\">Bank BTN</div>\r\n                                    <small class=\"text-muted\" style=\"font-size: 0.72rem;\">Product: KPR Shariah FLPP</small></td>\r\n                                <td class=\"text-end fw-semibold py-3\">7.35 B</td>\r\n                                <td class=\"text-end text-muted py-3\">0.93 B</td>\r\n                                <td class=\"text-center py-3\"><span class=\"badge bg-success bg-opacity-10 text-success\" style=\"font-size: 0.72rem;\">12.6%</span></td>\r\n                                <td class=\"text-center text-primary py-3\"><i class=\"fas fa-minus\"></i> Stable</td></tr>\r\n                            <tr class=\"border-bottom border-light\"><td class=\"py-3\"><div class=\"fw-bold text-dark\">Bank Danamon</div>\r\n                                    <small class=\"text-muted\" style=\"font-size: 0.72rem;\">Product: Multiguna</small></td>\r\n                                <td class=\"text-end fw-semibold py-3\">3.67 B</td>\r\n                                <td class=\"text-end text-muted py-3\">0.51 B</td>\r\n                                <td class=\"text-center py-3\"><span class=\"badge bg-warning bg-opacity-10 text-warning\" style=\"font-size: 0.72rem;\">13.8%</span></td>\r\n                                <td class=\"text-center text-success py-3\"><i class=\"fas fa-chart-line\"></i> Rising</td></tr>\r\n                            <tr><td class=\"py-3\"><div class=\"fw-bold text-dark\">Others Combined</div>\r\n                                    <small class=\"text-muted\" style=\"font-size: 0.72rem;\">Micro & Staff Loans</small></td>\r\n                                <td class=\"text-end fw-semibold py-3\">2.46 B</td>\r\n                                <td class=\"text-end text-muted py-3\">0.27 B</td>\r\n                                <td class=\"text-center py-3\"><span class=\"badge bg-success bg-opacity-10 text-success\" style=\"font-size: 0.72rem;\">10.9%</span></td>\r\n                                <td class=\"text-center text-muted py-3\"><i class=\"fas fa-arrow-down\"></i> Slowing</td></tr></tbody></table></div></div></div>\r\n\r\n        <div class=\"col-12 col-lg-5\"><div class=\"card border-0 shadow-sm bg-white p-3 h-100\"><h6 class=\"fw-bold text-dark mb-3\"><i class=\"fas fa-pie-chart text-theme me-2\"></i>Product Line Distribution</h6>\r\n                <div class=\"d-flex flex-column gap-3 mt-2\"><div><div class=\"d-flex justify-content-between mb-1\" style=\"font-size: 0.82rem;\"><span class=\"fw-bold text-dark\"><i class=\"fas fa-home text-muted me-2\"></i> Mortgage Insurance (KPR)</span>\r\n                            <span class=\"text-theme fw-bold\">IDR 18.37 B</span></div>\r\n                        <div class=\"progress\" style=\"height: 7px;\"><div class=\"progress-bar bg-theme\" role=\"progressbar\" style=\"width: 75%\"></div></div></div>\r\n                    <div><div class=\"d-flex justify-content-between mb-1\" style=\"font-size: 0.82rem;\"><span class=\"fw-bold text-dark\"><i class=\"fas fa-car text-muted me-2\"></i> Auto Loans (KPM)</span>\r\n                            <span class=\"text-blue fw-bold\">IDR 3.67 B</span></div>\r\n                        <div class=\"progress\" style=\"height: 7px;\"><div class=\"progress-bar bg-primary\" role=\"progressbar\" style=\"width: 15%\"></div></div></div>\r\n                    <div><div class=\"d-flex justify-content-between mb-1\" style=\"font-size: 0.82rem;\"><span class=\"fw-bold text-dark\"><i class=\"fas fa-briefcase text-muted me-2\"></i> Personal / Multiguna</span>\r\n                            <span class=\"text-orange fw-bold\">IDR 2.46 B</span></div>\r\n                        <div class=\"progress\" style=\"height: 7px;\"><div class=\"progress-bar bg-warning\" role=\"progressbar\" style=\"width: 10%\"></div></div></div></div>\r\n\r\n                \r\n                <div class=\"bg-light p-3 rounded-3 mt-4 text-muted border-start-theme\" style=\"font-size: 0.72rem;\"><i class=\"fas fa-info-circle text-theme me-1\"></i> <strong>Portfolio Insight:</strong> Lini asuransi Mortgage (KPR) menyumbang kontribusi dominan sebesar 75% dari total portofolio premi bisnis *Credit Life* Quatedor saat ini.\r\n                </div></div></div></div>");
            // Closes the outer container div opened first in the tree, leaving every Open call
            // balanced.
            __builder.CloseElement();
        }
    }
}
