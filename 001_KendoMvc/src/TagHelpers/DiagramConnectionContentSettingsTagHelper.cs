/*
 * Collects the settings of a content element inside a diagram connection and turns them into a
 * dictionary of client option keys. Attribute values bind to the simple properties, while nested
 * position, border and padding elements are held as child tag helpers. AddSelfToParent hands this
 * instance to the enclosing DiagramConnectionTagHelper through the shared context items, so that
 * helper can call Serialize later. Serialize builds the map from the properties that have values
 * and lets a content-template child override the template entry.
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
    [HtmlTargetElement("content", ParentTag = "connection")]
    [SuppressTagRendering]
    [RestrictChildren("content-template", "border", "padding", "position")]
    public class DiagramConnectionContentSettingsTagHelper : TagHelperChildBase, ITemplateComponent
    {
        /// <summary>
        /// Key used to look up a nested content-template child in Templates; when it is found, it
        /// replaces any template set by attributes.
        /// </summary>
        private const string ContentTemplateName = "content-template";

        public DiagramConnectionContentSettingsTagHelper()
        {
        }

        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates { get; } = new Dictionary<string, string> { };

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// The parent connection helper is found by its type key in context.Items; when no such
        /// entry exists, this content is not attached to anything.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var connectionTagHelper = typeof(DiagramConnectionTagHelper);
            if (context.Items.ContainsKey(connectionTagHelper))
            {
                (context.Items[connectionTagHelper] as DiagramConnectionTagHelper).Content = this;

            }
        }

        /// <summary>
        /// SerializeSettings runs first, so a content-template entry in Templates overwrites
        /// whatever TemplateId, Template or TemplateHandler wrote under the same "template" key.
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
        /// Acts as a write-only setter: assigning an HTML fragment renders it through
        /// PartialViewToString into Template, and reading it always returns null.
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
        public DiagramConnectionContentPositionSettingsTagHelper Position { get; set; }

        public string Background { get; set; }

        [HtmlAttributeNotBound]
        public DiagramConnectionContentBorderSettingsTagHelper Border { get; set; }

        [HtmlAttributeNotBound]
        public DiagramConnectionContentPaddingSettingsTagHelper Padding { get; set; }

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

            // Nullable numbers are written only when set, so a FontSize of 0 is still emitted
            // while null is left out.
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

            // Only one template source is emitted, checked in the order TemplateId, Template,
            // TemplateHandler; for TemplateId "tpl" the handler text becomes
            // jQuery('<IdPrefix>tpl').html(), which reads the markup from the page on the client.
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

            if (Visual?.HasValue() == true)
            {
                data["visual"] = CreateHandler(Visual);
            }

            // A plain position attribute takes precedence; the nested position element is used
            // only when the attribute is empty, and it is dropped if it serializes to no keys.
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

            // Border and padding children are added only when their own Serialize returns at least
            // one key, so empty child elements leave no empty objects in the output.
            if (Border != null)
            {
                var borderSettings = Border.Serialize();
                if (borderSettings.Any())
                {
                    data["border"] = borderSettings;
                }
            }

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
