using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper for `ChartXAxisNotesLabelSettings`.
    /// </summary>
    [HtmlTargetElement("chart-x-axis-notes-label", ParentTag = "notes", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("border", "label-template")]
    [SuppressTagRendering]
    public class ChartXAxisNotesLabelSettingsTagHelper : TagHelperChildBase, ITemplateComponent
    {
        /// <summary>
        /// Key under which SerializeTemplates looks up the label template in Templates. Renaming it
        /// breaks that lookup.
        /// </summary>
        private const string TemplateName = "label-template";

        /// <summary>
        /// Not bound from attributes. SerializeTemplates reads only the entry stored under
        /// TemplateName and ignores any other keys.
        /// </summary>
        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates { get; } = new Dictionary<string, string>();

        /// <summary>
        /// Creates a new instance of <see cref="ChartXAxisNotesLabelSettingsTagHelper"/>.
        /// </summary>
        public ChartXAxisNotesLabelSettingsTagHelper()
        {
        }

        /// <summary>
        /// Processes the tag helper.
        /// </summary>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The label attaches only when a notes tag helper is in context.Items. Outside one it
            // is silently dropped. The property is assigned, not appended, so a second label tag
            // replaces the first.
            if (context.Items.ContainsKey(typeof(ChartXAxisNotesSettingsTagHelper)))
            {
                ((ChartXAxisNotesSettingsTagHelper)context.Items[typeof(ChartXAxisNotesSettingsTagHelper)]).Label = this;
            }
        }

        /// <summary>
        /// Serializes the properties of this instance to an object.
        /// </summary>
        /// <returns>A serialized object ready to be converted to JSON.</returns>
        public Dictionary<string, object> Serialize()
        {
            var settings = SerializeSettings();
            settings.Merge(SerializeTemplates());
            return settings;
        }

        /// <summary>
        /// The background color of the labels in CSS format, for example "red" or "#FF0000". By default, the background is transparent.
        /// </summary>
        public string? Background { get; set; }

        /// <summary>
        /// Sets the border configuration.
        /// The default border is undefined.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartXAxisNotesLabelBorderSettingsTagHelper? Border { get; set; }

        /// <summary>
        /// The color of the labels in CSS format, for example "red" or "#FF0000". If not set, the seriesDefaults.labels.color value is inherited.
        /// </summary>
        public string? Color { get; set; }

        /// <summary>
        /// The font style of the labels. If not set, the seriesDefaults.labels.font value is inherited.
        /// </summary>
        public string? Font { get; set; }

        /// <summary>
        /// The template which renders the labels.
        /// </summary>
        public string? Template { get; set; }

        /// <summary>
        /// Renders the template in a script element with the specified ID which is then set as template
        /// </summary>
        public string? TemplateId { get; set; }

        /// <summary>
        /// Renders the content of the partial view found in the specified location.
        /// </summary>
        public IHtmlContent? TemplateView
        {
            // The getter always returns null, so this property only ever writes through to
            // Template.
            get => null;
            // The rendered partial view overwrites any Template value already set.
            set => Template = value.PartialViewToString();
        }

        /// <summary>
        /// A JavaScript function used for rendering the label text.
        /// Invoked once per point. The passed argument is the current point object.
        /// </summary>
        public string? TemplateHandler { get; set; }

        /// <summary>
        /// Whether to show the label.
        /// </summary>
        public bool? Visible { get; set; }

        /// <summary>
        /// The rotation angle of the labels. The default behavior is to automatically rotate the labels if they are too big to fit the chart.
        /// </summary>
        public double? Rotation { get; set; }

        /// <summary>
        /// The format of the formatting function in ICU format.
        /// </summary>
        public string? Format { get; set; }

        /// <summary>
        /// The default position of the label.
        /// </summary>
        public ChartNoteLabelPosition? Position { get; set; }

        /// <summary>
        /// Serializes the 'ChartXAxisNotesLabelSettings' properties of this instance to a dictionary.
        /// </summary>
        /// <returns>A serialized object ready to be converted to JSON.</returns>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Background.HasValue())
            {
                result["background"] = Background;
            }

            if (Border != null)
            {
                var serializedChildSettings = Border.Serialize();
                // A border tag with no attributes serializes to an empty dictionary, so no
                // "border" key is written for it.
                if (serializedChildSettings.Any())
                {
                    result["border"] = serializedChildSettings;
                }
            }

            if (Color.HasValue())
            {
                result["color"] = Color;
            }

            if (Font.HasValue())
            {
                result["font"] = Font;
            }

            // Exactly one "template" key is written. TemplateId wins over Template, which wins
            // over TemplateHandler, and the lower-priority ones are ignored.
            if (!string.IsNullOrEmpty(this.TemplateId))
            {
                // This is emitted as a handler so the client evaluates the expression and reads
                // the script element's HTML at runtime. With TemplateId "tpl", the expression is
                // jQuery(' + IdPrefix + tpl').html().
                result["template"] = new ClientHandlerDescriptor { HandlerName = "jQuery('" + IdPrefix + this.TemplateId + "').html()" };
            }
            else if (!string.IsNullOrEmpty(Template))
            {
                result["template"] = Template;
            }
            else if (!string.IsNullOrEmpty(this.TemplateHandler))
            {
                // The handler name is sent as client code, not as a quoted string.
                result["template"] = new ClientHandlerDescriptor { HandlerName = this.TemplateHandler };
            }

            // Only null is skipped, so Visible = false is written and hides the label.
            if (Visible.HasValue)
            {
                result["visible"] = Visible;
            }

            // A rotation of 0 is written, because only an unset value is left out.
            if (Rotation.HasValue)
            {
                result["rotation"] = Rotation;
            }

            if (Format.HasValue())
            {
                result["format"] = Format;
            }

            if (Position.HasValue)
            {
                result["position"] = Position.Serialize();
            }

            return result;
        }

        /// <summary>
        /// Serializes the 'TemplateSettings' properties of this instance to a dictionary.
        /// </summary>
        /// <returns>A serialized object ready to be converted to JSON.</returns>
        public Dictionary<string, object> SerializeTemplates()
        {
            // This is separate from SerializeSettings; Serialize merges it in. When no entry
            // exists, the result is empty.
            var result = new Dictionary<string, object>();

            if (Templates.TryGetValue(TemplateName, out var template))
            {
                // The stored template text is emitted as a handler, i.e. as raw client code.
                result["template"] = new ClientHandlerDescriptor { HandlerName = template };
            }

            return result;
        }
    }
}
