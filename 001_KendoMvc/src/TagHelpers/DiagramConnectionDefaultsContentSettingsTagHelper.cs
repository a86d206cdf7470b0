/*
 * Gathers the content settings declared under a diagram's connection-defaults element and
 * serializes them into client option keys that apply to connections by default. It has the same
 * properties and key logic as the per-connection content helper, but its nested position, border
 * and padding children are the defaults variants. AddSelfToParent stores this instance on the
 * enclosing DiagramConnectionDefaultsSettingsTagHelper, found through context.Items. When that
 * parent serializes, Serialize produces the dictionary, and a content-template child overrides the
 * attribute-driven template.
 */
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Microsoft.AspNetCore.Routing;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("content", ParentTag = "connection-defaults")]
    [RestrictChildren("content-template", "position", "border", "padding")]
    [SuppressTagRendering]
    public class DiagramConnectionDefaultsContentSettingsTagHelper : TagHelperChildBase, ITemplateComponent
    {
        /// <summary>
        /// Name under which a content-template child records its handler in Templates; Serialize
        /// checks for this key after all attributes are processed.
        /// </summary>
        private const string ContentTemplateName = "content-template";

        public DiagramConnectionDefaultsContentSettingsTagHelper()
        {
        }

        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates { get; } = new Dictionary<string, string> { };

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Registration depends on the connection-defaults helper having stored itself under its
        /// own type in context.Items; without that entry, the assignment is skipped.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var connectionDefaultsTagHelper = typeof(DiagramConnectionDefaultsSettingsTagHelper);
            if (context.Items.ContainsKey(connectionDefaultsTagHelper))
            {
                (context.Items[connectionDefaultsTagHelper] as DiagramConnectionDefaultsSettingsTagHelper).Content = this;

            }
        }

        /// <summary>
        /// The template override is applied after SerializeSettings, so a child template always
        /// replaces a "template" value produced from attributes.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var data = SerializeSettings();
            if (Templates.ContainsKey(ContentTemplateName))
            {
                data["template"] = new ClientHandlerDescriptor { HandlerName = Templates[ContentTemplateName] };
            }

            return data;
        }

        public string Color { get; set; }

        public string FontFamily { get; set; }

        public double? FontSize { get; set; }

        public string FontStyle { get; set; }

        public string FontWeight { get; set; }

        public string Template { get; set; }

        public string TemplateId { get; set; }

        /// <summary>
        /// Assigning a view fragment converts it to a string through PartialViewToString and stores
        /// it in Template; the getter returns null.
        /// </summary>
        public IHtmlContent TemplateView
		{
			get => null;
			set => Template = value.PartialViewToString();
		}

        public string TemplateHandler { get; set; }

        public string Text { get; set; }

        public string Visual { get; set; }

        [HtmlAttributeName("position")]
        public string PositionValue { get; set; }

        [HtmlAttributeNotBound]
        public DiagramConnectionDefaultsContentPositionSettingsTagHelper Position { get; set; }

        public string Background { get; set; }

        [HtmlAttributeNotBound]
        public DiagramConnectionDefaultsContentBorderSettingsTagHelper Border { get; set; }

        [HtmlAttributeNotBound]
        public DiagramConnectionDefaultsContentPaddingSettingsTagHelper Padding { get; set; }

        public double? Offset { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            var data = new Dictionary<string, object>();

            if (Color?.HasValue() == true)
            {
                data["color"] = Color;
            }

            if (FontFamily?.HasValue() == true)
            {
                data["fontFamily"] = FontFamily;
            }

            // FontSize and Offset are left out only when null; any numeric value, including 0, is
            // copied as is.
            if (FontSize.HasValue)
            {
                data["fontSize"] = FontSize;
            }

            if (FontStyle?.HasValue() == true)
            {
                data["fontStyle"] = FontStyle;
            }

            if (FontWeight?.HasValue() == true)
            {
                data["fontWeight"] = FontWeight;
            }

            // TemplateId wins over Template, which wins over TemplateHandler; only the first
            // non-empty one sets "template". An id is wrapped in a jQuery html() expression
            // prefixed with IdPrefix, while a handler name is emitted as a client handler
            // reference.
            if (!string.IsNullOrEmpty(TemplateId))
            {
                data["template"] = new ClientHandlerDescriptor { HandlerName = $"jQuery('{IdPrefix}{TemplateId}').html()" };
            }
            else if (!string.IsNullOrEmpty(Template))
                data["template"] = Template;
            else if (!string.IsNullOrEmpty(TemplateHandler))
                data["template"] = new ClientHandlerDescriptor { HandlerName = TemplateHandler };

            if (Text?.HasValue() == true)
            {
                data["text"] = Text;
            }

            // Visual is not written as plain text but passed through CreateHandler, so the client
            // receives a handler reference.
            if (Visual?.HasValue() == true)
            {
                data["visual"] = CreateHandler(Visual);
            }

            // When the position attribute has a value, the nested position element is ignored;
            // otherwise its serialized keys are used only if there is at least one.
            if (PositionValue?.HasValue() == true)
            {
                data["position"] = PositionValue;
            }
            else if (Position != null)
            {
                var positionSettings = Position.Serialize();
                if (positionSettings.Any())
                {
                    data["position"] = positionSettings;
                }
            }

            if (Background?.HasValue() == true)
            {
                data["background"] = Background;
            }

            if (Border != null)
            {
                var borderSettings = Border.Serialize();
                if (borderSettings.Any())
                {
                    data["border"] = borderSettings;
                }
            }

            // Padding, like border, is emitted only when the child element exists and yields a
            // non-empty dictionary.
            if (Padding != null)
            {
                var paddingSettings = Padding.Serialize();
                if (paddingSettings.Any())
                {
                    data["padding"] = paddingSettings;
                }
            }

            if (Offset.HasValue)
            {
                data["offset"] = Offset;
            }

            return data;
        }
    }
}
