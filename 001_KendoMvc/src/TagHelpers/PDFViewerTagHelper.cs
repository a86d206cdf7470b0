/*
 * Renders the PDF viewer as a div and builds its initialization script from its own attributes and
 * from the settings its child tags hand over. ProcessAsync awaits the child content first, so the
 * dplProcessing, messages and toolbar children can set DplProcessing, Messages and Toolbar. After
 * that the base processing runs. SerializeSettings adds each child's section only when it is
 * present and non-empty, so absent children leave no keys behind.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper of the PDF viewer: its div and initialization script, with the endpoints,
    /// toolbar and texts of its child tags.
    /// </summary>
    [HtmlTargetElement("kendo-pdfviewer")]
    [RestrictChildren("dpl-processing", "messages", "toolbar")]
    public class PDFViewerTagHelper : TagHelperBase
    {
        public PDFViewerTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        [HtmlAttributeNotBound]
        public PDFViewerDplProcessingSettingsTagHelper DplProcessing { get; set; }

        [HtmlAttributeNotBound]
        public PDFViewerMessagesSettingsTagHelper Messages { get; set; }

        [HtmlAttributeNotBound]
        public PDFViewerToolbarSettingsTagHelper Toolbar { get; set; }

        public double? Width { get; set; }

        public double? Height { get; set; }

        public string OnRender { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags hand themselves over before the settings are serialized.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            // GenerateId runs before the id attribute is set, because the attribute reads Id.
            GenerateId(output);

            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            // Clearing the content keeps the child tags' output out of the div; their settings are
            // carried in the script.
            output.Content.Clear();
            output.Attributes.SetAttribute("id", Id);
            output.Attributes.SetAttribute("data-role", "pdfviewer");
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "PDFViewer", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            // The handler is written only when OnRender has a value, so an empty events dictionary
            // means no handlers at all.
            if (OnRender.HasValue())
            {
                events["render"] = CreateHandler(OnRender);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            // The dplProcessing and messages sections follow the same rule: they are added only if
            // the child exists and serialized to at least one entry.
            var dplProcessing = DplProcessing?.Serialize();
            if (dplProcessing != null && dplProcessing.Any())
            {
                settings["dplProcessing"] = dplProcessing;
            }

            var messages = Messages?.Serialize();
            if (messages != null && messages.Any())
            {
                settings["messages"] = messages;
            }

            // Toolbar is a collection of items, so Any() skips a toolbar tag with no items.
            // Toolbar.Serialize would otherwise always emit an "items" list, even an empty one.
            if (Toolbar != null && Toolbar.Any())
            {
                settings["toolbar"] = Toolbar.Serialize();
            }

            // The nullable is stored boxed. For example, Width=600 gives "width": 600, and an
            // unset width leaves the key absent.
            if (Width.HasValue)
            {
                settings["width"] = Width;
            }

            if (Height.HasValue)
            {
                settings["height"] = Height;
            }

            return settings;
        }
    }
}
