/*
 * Blazor page component that shows a fixed personal profile view inside MainLayout. It builds its
 * render tree by hand: it first sets the browser tab title through PageTitle, then emits one
 * static HTML block as raw markup. It has no parameters, state or injected services, so every
 * render produces identical output. Nothing in the markup is bound to C# data, so changing any
 * displayed value means editing the string literal itself.
 */
using CreditLife.Components.Layout;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace CreditLife.Components.Pages.Profile
{
    /// <summary>
    /// Layout wraps the rendered body in MainLayout whenever the router reaches this page, and
    /// Route registers the path the router matches to find it; without Route the component can only
    /// be used by nesting it in another component.
    /// </summary>
    [Layout(typeof(MainLayout))]
    [Route("/creditlife/profile/me")]
    public class Me : ComponentBase
    {
        /// <summary>
        /// C# raw string literal: embedded double quotes need no escaping, and because the closing
        /// delimiter sits at column zero no leading indentation is stripped. The text is inserted
        /// as HTML exactly as written, so Razor syntax such as bindings or event attributes typed
        /// here would appear literally and never run.
        /// </summary>
        private const string ProfileMarkup = """
<div class="container-fluid px-4 py-3">
    <div class="d-flex justify-content-between align-items-center mb-4">
        <div>
            <h4 class="fw-bold text-dark mb-1">My Personal Profile</h4>
            <p class="text-muted small mb-0">View your account details, current operational roles, and system scope permissions.</p>
        </div>
    </div>

    <div class="row g-4">
        <div class="col-12 col-xl-4">
            <div class="card border-0 shadow-sm p-4 text-center bg-white h-100" style="border-radius: 14px;">
                <div class="position-relative d-inline-block mx-auto mb-3">
                    <div class="bg-theme-light rounded-circle d-flex align-items-center justify-content-center text-theme shadow-sm mx-auto" style="width: 100px; height: 100px;">
                        <i class="fas fa-user-shield fa-2x"></i>
                    </div>
                </div>

                <h5 class="fw-bold text-dark mb-1">Alex Morgan</h5>
                <p class="badge bg-theme bg-opacity-10 text-white fw-semibold px-3 py-2 rounded-pill mb-4 small">IT Business Analyst</p>

                <hr class="text-muted opacity-25">

                <div class="text-start mt-3">
                    <small class="text-uppercase text-muted fw-bold d-block mb-2 tracking-wider">Security & Clearance</small>
                    <div class="d-flex justify-content-between align-items-center bg-light p-2.5 rounded-3 mb-2 small">
                        <span class="text-secondary">Company</span>
                        <span class="fw-bold text-dark">Quatedor Assurance</span>
                    </div>
                    <div class="d-flex justify-content-between align-items-center bg-light p-2.5 rounded-3 mb-2 small">
                        <span class="text-secondary">App Environment</span>
                        <span class="fw-bold text-dark">CLAPS - Satellite Engine</span>
                    </div>
                    <div class="d-flex justify-content-between align-items-center bg-light p-2.5 rounded-3 small">
                        <span class="text-secondary">Account Status</span>
                        <span class="badge bg-success bg-opacity-10 text-success rounded-pill fw-bold">Active</span>
                    </div>
                </div>
            </div>
        </div>

        <div class="col-12 col-xl-8">
            <div class="card border-0 shadow-sm p-4 bg-white h-100" style="border-radius: 14px;">
                <h6 class="fw-bold text-dark mb-3"><i class="fas fa-id-card text-theme me-2"></i>Account Information Details</h6>

                <div class="row g-3 mb-4">
                    <div class="col-12 ">
                        <label class="form-label text-muted fw-semibold small">Full Name</label>
                        <input type="text" class="form-control bg-light border-0 py-2" value="Alex Morgan" readonly>
                    </div>
                    <div class="col-12 ">
                        <label class="form-label text-muted fw-semibold small">Corporate Email</label>
                        <input type="email" class="form-control bg-light border-0 py-2" value="alex.morgan@company.example" readonly>
                    </div>
                    <div class="col-12 ">
                        <label class="form-label text-muted fw-semibold small">Department / Division</label>
                        <input type="text" class="form-control bg-light border-0 py-2" value="Information Technology" readonly>
                    </div>
                    <div class="col-12 ">
                        <label class="form-label text-muted fw-semibold small">Designated Core Role</label>
                        <input type="text" class="form-control bg-light border-0 py-2" value="IT Business Analyst / System Architect" readonly>
                    </div>
                </div>

                <h6 class="fw-bold text-dark mb-3 pt-2"><i class="fas fa-key text-theme me-2"></i>System Scopes & Modules Scope</h6>

                <div class="border-start-theme p-3 bg-light rounded-3 mb-3">
                    <div class="fw-bold text-dark mb-1 small">Digital Architecture Management Scope</div>
                    <p class="text-muted mb-0 small">
                        Kamu memiliki akses penuh ke sistem middleware **CLAPS (Credit Life Quatedor Processing System)** untuk melakukan konfigurasi B2B Partner Setup, validasi API Mapping Engine, monitoring log integrasi, dan pemeliharaan skema master database menu.
                    </p>
                </div>

                <div class="d-flex flex-wrap gap-2 mt-2">
                    <span class="badge bg-theme bg-opacity-10 text-white border border-theme border-opacity-25 px-2.5 py-2 rounded-2 small"><i class="fas fa-cogs me-1"></i> Master Setup</span>
                    <span class="badge bg-theme bg-opacity-10 text-white border border-theme border-opacity-25 px-2.5 py-2 rounded-2 small"><i class="fas fa-exchange-alt me-1"></i> Integration Engine</span>
                    <span class="badge bg-theme bg-opacity-10 text-white border border-theme border-opacity-25 px-2.5 py-2 rounded-2 small"><i class="fas fa-network-wired me-1"></i> API Logs</span>
                    <span class="badge bg-theme bg-opacity-10 text-white border border-theme border-opacity-25 px-2.5 py-2 rounded-2 small"><i class="fas fa-user-shield me-1"></i> Security Control</span>
                </div>
            </div>
        </div>
    </div>
</div>
""";

        /// <summary>
        /// Fixed sequence numbers 0 to 4 let the diffing step match frames between renders; they
        /// must stay constant literals that increase in source order, never computed or reordered
        /// at runtime.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // PageTitle renders its child content into the document's title element rather than
            // into the page body.
            builder.OpenComponent<PageTitle>(0);
            // The cast is required because AddAttribute accepts an object, and a lambda has no
            // type until it is given a delegate type; the lambda receives the nested fragment's
            // own builder, which writes the title text.
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddContent(2, "Claps - My Profile")));
            // Closing the component ends the frame opened at sequence 0; unbalanced Open and Close
            // calls make the render tree invalid.
            builder.CloseComponent();
            // Only whitespace, kept between the title component and the page body; removing it
            // does not change the visible layout.
            builder.AddMarkupContent(3, "\r\n\r\n");
            // The whole profile block becomes a single markup frame, so the diff treats it as one
            // unit and replaces it wholesale only if the string changes, which with a constant
            // never happens after the first render.
            builder.AddMarkupContent(4, ProfileMarkup);
        }
    }
}
