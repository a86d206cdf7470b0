/*
 * Turns the attributes of a chart's series-defaults tooltip tag into a dictionary of client-side
 * chart options. The tag adds itself to the enclosing series-defaults helper through the shared
 * context items. Its nested border and padding tags fill Border and Padding. A nested template tag
 * can add an entry to Templates. Serialize first builds the options from the attributes and nested
 * settings, then merges in the template entry that SerializeTemplates finds.
 */
namespace Kendo.Mvc.TagHelpers
{
    using Kendo.Mvc.UI;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.Encodings.Web;

    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI.Fluent;

    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Microsoft.AspNetCore.Html;

    /// <summary>
    /// Razor matches "tooltip" only directly inside "series-defaults". RestrictChildren makes any
    /// child other than the listed border, padding and template tags a Razor error.
    /// </summary>
    [HtmlTargetElement("tooltip", ParentTag = "series-defaults", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("chart-series-defaults-tooltip-border", "chart-series-defaults-tooltip-padding", "tooltip-template")]
    [SuppressTagRendering]
    public class ChartSeriesDefaultsTooltipSettingsTagHelper : TagHelperChildBase, ITemplateComponent
    {
        /// <summary>
        /// Key that SerializeTemplates looks up in Templates; it matches the child tag
        /// "tooltip-template" that RestrictChildren allows.
        /// </summary>
        private const string TemplateName = "tooltip-template";

        /// <summary>
        /// Razor never binds this from an attribute; SerializeTemplates reads only the entry stored
        /// under TemplateName, so other keys are ignored.
        /// </summary>
        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates { get; } = new Dictionary<string, string>();

        /// <summary>
        /// Creates a new instance of the <see cref="Kendo.Mvc.TagHelpers.ChartSeriesDefaultsTooltipSettingsTagHelper" /> class
        /// </summary>
        public ChartSeriesDefaultsTooltipSettingsTagHelper() : base()
        {
        }

        /// <summary>
        /// Process the specified <see cref="Kendo.Mvc.TagHelpers.ChartSeriesDefaultsTooltipSettingsTagHelper"/>.
        /// </summary>
        public override async System.Threading.Tasks.Task ProcessAsync(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext context, Microsoft.AspNetCore.Razor.TagHelpers.TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// The parent is found under its own Type key in the shared context items; when there is no
        /// such entry, the tooltip is attached to nothing and none of its settings reach the chart.
        /// </summary>
        protected override void AddSelfToParent(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext context)
        {
            var PARENT_TYPE = typeof(ChartSeriesDefaultsSettingsTagHelper);
            if (context.Items.ContainsKey(PARENT_TYPE))
            {
                (context.Items[PARENT_TYPE] as ChartSeriesDefaultsSettingsTagHelper).Tooltip = this;
            }
        }

        /// <summary>
        /// The attribute settings are built first and the template entries are merged in after, so
        /// a template from a nested tag is combined with the attribute-based "template" key.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var settings = SerializeSettings();
            settings.Merge(SerializeTemplates());
            return settings;
        }
    
        public System.String Background { get; set; }

        [HtmlAttributeNotBound]
        public ChartSeriesDefaultsTooltipBorderSettingsTagHelper Border { get; set; }

        public System.String Color { get; set; }

        public System.String Font { get; set; }

        public System.String Format { get; set; }

        [HtmlAttributeNotBound]
        public ChartSeriesDefaultsTooltipPaddingSettingsTagHelper Padding { get; set; }

        public string Template { get; set; }

        public string TemplateId { get; set; }
        /// <summary>
        /// The getter always returns null; the setter renders the content to a string and stores it
        /// in Template, so it serializes like a Template attribute.
        /// </summary>
        public IHtmlContent TemplateView
        {
            get { return null; }
            set { Template = value.PartialViewToString(); }
        }

        public string TemplateHandler { get; set; }

        public System.Boolean? Visible { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            // A key is added only for a value that was supplied, so a tooltip tag with no
            // attributes or children serializes to an empty dictionary.
            var settings = new Dictionary<string, object>();

            if (Background != null && Background.HasValue())
            {
                settings["background"] = Background;
            }
            // A nested border tag whose own settings are empty adds no "border" key at all.
            if (Border != null)
            {
                var bordserialization = Border.Serialize();
                if (bordserialization.Any())
                {
                    settings["border"] = bordserialization;
                }
            }
            if (Color != null && Color.HasValue())
            {
                settings["color"] = Color;
            }
            if (Font != null && Font.HasValue())
            {
                settings["font"] = Font;
            }
            if (Format != null && Format.HasValue())
            {
                settings["format"] = Format;
            }
            if (Padding != null)
            {
                var padserialization = Padding.Serialize();
                if (padserialization.Any())
                {
                    settings["padding"] = padserialization;
                }
            }
            // Only one template source is used, in this order: TemplateId, then Template, then
            // TemplateHandler. For example, with TemplateId "tip" the handler text becomes
            // jQuery('<IdPrefix>tip').html(), which reads the element's markup on the client.
            if (!string.IsNullOrEmpty(TemplateId))
            {
                settings["template"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('{0}{1}').html()", IdPrefix, TemplateId) };
            }
            else if (!string.IsNullOrEmpty(Template))
            {
                settings["template"] = Template;
            }
            else if (!string.IsNullOrEmpty(TemplateHandler))
            {
                settings["template"] = new ClientHandlerDescriptor { HandlerName = TemplateHandler };
            }
            // Visible is nullable, so an explicit false is still written, and only an omitted
            // attribute leaves the key out.
            if (Visible.HasValue)
            {
                settings["visible"] = Visible;
            }

            return settings;
        }

        public Dictionary<string, object> SerializeTemplates()
        {
            var templates = new Dictionary<string, object>();

            // A stored template entry is emitted as a handler name under "template".
            if (Templates.TryGetValue(TemplateName, out string templateHandler))
            {
                templates["template"] = new ClientHandlerDescriptor { HandlerName = templateHandler };
            }

            return templates;
        }
    }
}
