/*
 * Turns a chart-series-defaults-labels-to tag, its attributes and its border, margin, padding and
 * to-template children into a dictionary of chart options. During processing it hands itself to
 * the enclosing labels helper as that helper's To property, finding the helper in the context
 * items under its type. Serialize builds the dictionary from the properties that are set and the
 * child settings that are not empty. It then merges in any template stored under the "to-template"
 * key.
 */
using Kendo.Mvc.UI;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Children are limited to border, margin, padding and to-template. Each child assigns itself to the
    /// matching property here in its own AddSelfToParent.
    /// </summary>
    [RestrictChildren("border", "margin", "padding", "to-template")]
    [HtmlTargetElement("chart-series-defaults-labels-to", ParentTag = "labels", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ChartSeriesDefaultsLabelsToSettingsTagHelper : TagHelperChildBase, ITemplateComponent
    {
        /// <summary>
        /// Nothing in this class writes to it, and SerializeTemplates reads only the "to-template"
        /// entry.
        /// </summary>
        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates { get; } = new Dictionary<string, string>();

        private const string TemplateName = "to-template";

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Without a labels helper stored under this type, the assignment is skipped and these
            // settings never reach the parent.
            var parentType = typeof(ChartSeriesDefaultsLabelsSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                ((ChartSeriesDefaultsLabelsSettingsTagHelper)context.Items[parentType]).To = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            // Entries from SerializeTemplates are combined through the Merge extension, so
            // "template" may come from either method; which one stands when both exist depends on
            // Merge.
            var settings = SerializeSettings();
            settings.Merge(SerializeTemplates());
            return settings;
        }

        #region Properties

        public string Background { get; set; }
        [HtmlAttributeNotBound]
        public ChartSeriesDefaultsLabelsToBorderSettingsTagHelper Border { get; set; }
        public string Color { get; set; }
        public string Font { get; set; }
        public string Format { get; set; }
        [HtmlAttributeNotBound]
        public ChartSeriesDefaultsLabelsToMarginSettingsTagHelper Margin { get; set; }
        [HtmlAttributeNotBound]
        public ChartSeriesDefaultsLabelsToPaddingSettingsTagHelper Padding { get; set; }
        public string Template { get; set; }
        public string TemplateId { get; set; }
        /// <summary>
        /// The getter always returns null, so this property only takes input: setting it renders
        /// the view to a string and overwrites Template.
        /// </summary>
        public IHtmlContent TemplateView
        {
            get
            {
                return null;
            }
            set
            {
                this.Template = value.PartialViewToString();
            }
        }
        public string TemplateHandler { get; set; }
        public bool? Visible { get; set; }

        #endregion

        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Background?.HasValue() == true)
            {
                result["background"] = Background;
            }
            // A child whose Serialize returns an empty dictionary adds no key; margin and padding
            // below follow the same rule.
            if (Border != null)
            {
                var border = Border.Serialize();
                if (border.Any())
                {
                    result["border"] = border;
                }
            }
            if (Color?.HasValue() == true)
            {
                result["color"] = Color;
            }
            if (Font?.HasValue() == true)
            {
                result["font"] = Font;
            }
            if (Format?.HasValue() == true)
            {
                result["format"] = Format;
            }
            if (Margin != null)
            {
                var margin = Margin.Serialize();
                if (margin.Any())
                {
                    result["margin"] = margin;
                }
            }
            if (Padding != null)
            {
                var padding = Padding.Serialize();
                if (padding.Any())
                {
                    result["padding"] = padding;
                }
            }
            // The first non-empty source wins: TemplateId, then Template, then TemplateHandler.
            // For example, TemplateId "tpl" yields a handler named jQuery('{IdPrefix}tpl').html(),
            // which reads that element's markup on the client, and Template is ignored.
            if (!string.IsNullOrEmpty(TemplateId))
            {
                result["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = string.Format("jQuery('{0}{1}').html()", IdPrefix, TemplateId)
                };
            }
            else if (!string.IsNullOrEmpty(Template))
            {
                result["template"] = Template;
            }
            else if (!string.IsNullOrEmpty(TemplateHandler))
            {
                result["template"] = new ClientHandlerDescriptor { HandlerName = TemplateHandler };
            }
            // False is written as well as true; only null is left out.
            if (Visible.HasValue)
            {
                result["visible"] = Visible;
            }

            return result;
        }

        public Dictionary<string, object> SerializeTemplates()
        {
            var result = new Dictionary<string, object>();

            string value;
            // The stored text becomes a client handler name, whereas Template above is emitted as
            // a plain string.
            if (Templates.TryGetValue(TemplateName, out value))
            {
                result["template"] = new ClientHandlerDescriptor { HandlerName = value };
            }

            return result;
        }
    }
}
