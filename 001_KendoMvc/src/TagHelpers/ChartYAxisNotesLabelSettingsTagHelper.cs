/*
 * Builds the label options of a Y axis note from a chart-y-axis-notes-label element. When
 * processed, the helper attaches itself as Label to the ChartYAxisNotesSettingsTagHelper found in
 * context.Items. A border child fills Border, and a label-template child can supply a handler
 * through the Templates dictionary. Serialize first builds the dictionary of attribute-based
 * settings, and then merges in the entries from SerializeTemplates.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Only border and label-template elements may appear inside the label, which may be written
    /// self-closing or with a body.
    /// </summary>
    [HtmlTargetElement("chart-y-axis-notes-label", ParentTag = "notes", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("border", "label-template")]
    [SuppressTagRendering]
    public class ChartYAxisNotesLabelSettingsTagHelper : TagHelperChildBase, ITemplateComponent
    {
        /// <summary>
        /// This is the key that SerializeTemplates looks for in Templates, and it matches the
        /// allowed child tag name.
        /// </summary>
        private const string TemplateName = "label-template";
        /// <summary>
        /// Not bound from attributes. SerializeTemplates reads only the entry stored under
        /// TemplateName.
        /// </summary>
        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates { get; } = new Dictionary<string, string>();
        public ChartYAxisNotesLabelSettingsTagHelper() : base() { }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            if (context.Items.ContainsKey(typeof(ChartYAxisNotesSettingsTagHelper)))
            {
                var parentContext = context.Items[typeof(ChartYAxisNotesSettingsTagHelper)] as ChartYAxisNotesSettingsTagHelper;
                parentContext.Label = this;
            }
        }
        /// <summary>
        /// Both dictionaries can carry a "template" key, one from the attributes and one from a
        /// label-template child. How a clash resolves depends on the Merge extension.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var settings = SerializeSettings();
            settings.Merge(SerializeTemplates());
            return settings;
        }

        public string Background { get; set; }

        [HtmlAttributeNotBound]
        public ChartYAxisNotesLabelBorderSettingsTagHelper Border { get; set; }

        public string Color { get; set; }

        public string Font { get; set; }

        public string Template { get; set; }

        public string TemplateId { get; set; }

        /// <summary>
        /// The getter always returns null. The setter renders the given content to a string with
        /// PartialViewToString and overwrites Template with it.
        /// </summary>
        public IHtmlContent TemplateView
        {
            get
            {
                return null;
            }
            set
            {
                Template = value.PartialViewToString();
            }
        }
        public string TemplateHandler { get; set; }

        public bool? Visible { get; set; }

        public double? Rotation { get; set; }

        public string Format { get; set; }

        public ChartNoteLabelPosition? Position { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Background?.HasValue() == true)
            {
                result["background"] = Background;
            }
            if (Border != null)
            {
                var borderSerialized = Border.Serialize();
                if (borderSerialized.Any())
                {
                    result["border"] = borderSerialized;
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
            // Only one template source is written, in this order: TemplateId first, then Template,
            // then TemplateHandler. For example, if both TemplateId and Template are set, Template
            // is ignored.
            if (!string.IsNullOrEmpty(TemplateId))
            {
                // For TemplateId "noteTpl", the handler text is jQuery('…noteTpl').html(), where
                // IdPrefix is placed directly before the id inside the selector.
                result["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = string.Format("jQuery('{0}{1}').html()", IdPrefix, TemplateId)
                };
            }
            else if (!string.IsNullOrEmpty(Template)) { result["template"] = Template; }
            else if (!string.IsNullOrEmpty(TemplateHandler))
            {
                // The handler name is wrapped in a ClientHandlerDescriptor, so it is written as a
                // reference to a handler rather than as a literal template string.
                result["template"] = new ClientHandlerDescriptor { HandlerName = TemplateHandler };
            }
            if (Visible.HasValue)
            {
                result["visible"] = Visible;
            }
            if (Rotation.HasValue)
            {
                result["rotation"] = Rotation;
            }
            if (Format?.HasValue() == true)
            {
                result["format"] = Format;
            }
            // Position is converted through its Serialize extension, in the same way as the enum
            // values elsewhere.
            if (Position.HasValue)
            {
                result["position"] = Position.Serialize();
            }

            return result;
        }
        /// <summary>
        /// The result is empty when no label-template entry exists. Otherwise it holds a single
        /// "template" key whose handler name is taken from the stored value.
        /// </summary>
        public Dictionary<string, object> SerializeTemplates()
        {
            var result = new Dictionary<string, object>();

            if (Templates.TryGetValue(TemplateName, out var handlerName))
            {
                result["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = handlerName
                };
            }
            return result;
        }
    }
}
