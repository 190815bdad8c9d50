/*
 * Builds the whole HTML page shell as a hand-written render tree. The head holds static meta and
 * stylesheet markup plus a HeadOutlet, and the body holds the Routes component, static script
 * tags, two named section outlets and the Blazor script. Every child component is given server
 * interactivity with prerendering turned off, so its content appears only once the circuit
 * connects. Sequence numbers are fixed per call site so the renderer can diff successive renders,
 * so keep them unique and ascending when inserting calls.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Sections;
using Microsoft.AspNetCore.Components.Web;

namespace CreditLife.Components;

public class App : ComponentBase
{
	protected override void BuildRenderTree(RenderTreeBuilder builder)
	{
		// Raw markup is emitted verbatim and is not diffed element by element.
		builder.AddMarkupContent(0, "<!DOCTYPE html>\r\n");
		builder.OpenElement(1, "html");
		builder.AddAttribute(2, "lang", "en");
		builder.AddAttribute(3, "data-bs-theme", "light");
		builder.AddAttribute(4, "data-theme", "light");

		builder.OpenElement(5, "head");
		builder.AddMarkupContent(6, "<meta charset=\"utf-8\">\r\n    <meta name=\"viewport\" content=\"width=device-width, initial-scale=1.0\">\r\n    <link rel=\"icon\" type=\"image/ico\" href=\"quatedor.ico\">\r\n    <base href=\"/\">\r\n    <link rel=\"stylesheet\" href=\"assets/app/css/app.css\">\r\n    <link rel=\"stylesheet\" href=\"assets/icons/css/all.min.css\">\r\n    <link rel=\"stylesheet\" href=\"assets/library/css/animated.css\">\r\n    <link rel=\"stylesheet\" href=\"assets/library/css/alert.css\">\r\n    ");
		// HeadOutlet renders head content that pages supply, so it sits between the local
		// stylesheets and the font links in document order.
		builder.OpenComponent<HeadOutlet>(7);
		builder.AddComponentRenderMode(new InteractiveServerRenderMode(false));
		builder.CloseComponent();
		builder.AddMarkupContent(8, "\r\n    <link rel=\"preconnect\" href=\"https://fonts.googleapis.com\">\r\n    <link rel=\"preconnect\" href=\"https://fonts.gstatic.com\" crossorigin>\r\n    <link href=\"https://fonts.googleapis.com/css2?family=Nunito:wght@200..1000&family=Pacifico&family=Poppins:wght@100..900&display=swap\" rel=\"stylesheet\">");
		builder.CloseElement();

		builder.AddMarkupContent(9, "\r\n\r\n");

		builder.OpenElement(10, "body");
		builder.AddAttribute(11, "class", "user-select-none");
		builder.OpenComponent<Routes>(12);
		builder.AddComponentRenderMode(new InteractiveServerRenderMode(false));
		builder.CloseComponent();
		builder.AddMarkupContent(13, "\r\n\r\n    <script src=\"assets/library/js/jquery.js\"></script>\r\n    <script src=\"assets/library/js/popper.js\"></script>\r\n    <script src=\"assets/library/js/alert.js\"></script>\r\n    <script src=\"assets/app/js/app.min.js\"></script>\r\n    <script src=\"assets/dist/js/index.js\"></script>\r\n    ");
		// Pages fill these two outlets through matching section names; an outlet renders nothing
		// until some page supplies content for its name.
		builder.OpenComponent<SectionOutlet>(14);
		builder.AddComponentParameter(15, "SectionName", "Scripts");
		builder.AddComponentRenderMode(new InteractiveServerRenderMode(false));
		builder.CloseComponent();
		builder.AddMarkupContent(16, "\r\n    ");
		builder.OpenComponent<SectionOutlet>(17);
		builder.AddComponentParameter(18, "SectionName", "ScriptsPages");
		builder.AddComponentRenderMode(new InteractiveServerRenderMode(false));
		builder.CloseComponent();
		builder.AddMarkupContent(19, "\r\n    <script src=\"_framework/blazor.web.js\"></script>");
		builder.CloseElement();

		builder.CloseElement();
	}
}
