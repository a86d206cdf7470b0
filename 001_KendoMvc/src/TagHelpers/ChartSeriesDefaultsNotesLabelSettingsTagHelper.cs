using System.Collections.Generic;
using System.Linq;
using System.Text.Encodings.Web;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;

using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper for SeriesDefaultsNotesLabel()
    /// </summary>
    [RestrictChildren("border", "label-template")]
    [HtmlTargetElement("chart-series-defaults-notes-label", ParentTag = "notes", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ChartSeriesDefaultsNotesLabelSettingsTagHelper : TagHelperChildBase, ITemplateComponent
    {
        /// <summary>
        /// Key that SerializeTemplates looks up in Templates; no other key there is ever read.
        /// </summary>
        private const string TemplateName = "label-template";

        /// <summary>
        /// Gets the templates. Templates are client-side <see cref="Kendo.Mvc.ClientHandlerDescriptor"/>.
        /// </summary>
        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates { get; } = new Dictionary<string, string>();

        /// <summary>
        /// Initializes a new instance of the <see cref="ChartSeriesDefaultsNotesLabelSettingsTagHelper" /> class.
        /// </summary>
        public ChartSeriesDefaultsNotesLabelSettingsTagHelper()
            : base()
        {
        }

        /// <summary>
        /// Executed asynchronously when the Html helper is being constructed.
        /// </summary>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Adds this instance to its parent.
        /// </summary>
        /// <param name="context">Context for the <see cref="ITagHelper"/>.</param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Attached as Label of a notes tag helper stored in context.Items under its type. A
            // second label element replaces the first.
            var parentType = typeof(ChartSeriesDefaultsNotesSettingsTagHelper);
            if (context.Items.ContainsKey(parentType))
            {
                ((ChartSeriesDefaultsNotesSettingsTagHelper)context.Items[parentType]).Label = this;
            }
        }

        /// <summary>
        /// Serializes this instance in a Dictionary so Json() method will treat it as an anonymouse object during the JSON serialization process.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var settings = SerializeSettings();
            settings.Merge(SerializeTemplates());
            return settings;
        }

        /// <summary>
        /// Sets the background of the note label.
        /// </summary>
        public string Background
        {
            get;
            set;
        }

        /// <summary>
        /// The border for this instance.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartSeriesDefaultsNotesLabelBorderSettingsTagHelper Border
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the color of the note label.
        /// </summary>
        public string Color
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the font style of the note label.
        /// </summary>
        public string Font
        {
            get;
            set;
        }

        /// <summary>
        /// A function or string that defines the note label template.
        /// </summary>
        public string Template
        {
            get;
            set;
        }

        /// <summary>
        /// Specifies the ID of an element whose content will be used as the note label template.
        /// </summary>
        public string TemplateId
        {
            get;
            set;
        }

        /// <summary>
        /// A partial view to be rendered for the note label template.
        /// </summary>
        public IHtmlContent TemplateView
        {
            get
            {
                // Reading always returns null. The view survives only as the string it was
                // rendered to in Template.
                return null;
            }
            set
            {
                // Setting renders the partial view into Template, overwriting any Template value
                // already assigned. TemplateId still takes precedence at serialization.
                Template = value.PartialViewToString();
            }
        }

        /// <summary>
        /// Specify handler to reference server rendered client side template.
        /// </summary>
        public string TemplateHandler
        {
            get;
            set;
        }

        /// <summary>
        /// Toggles the visibility of the note label.
        /// </summary>
        public bool? Visible
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the rotation of the note label.
        /// </summary>
        public double? Rotation
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the format string for the note label.
        /// </summary>
        public string Format
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the position of the series note label.
        /// </summary>
        public ChartNoteLabelPosition? Position
        {
            get;
            set;
        }

        /// <summary>
        /// Hides the base SerializeSettings. Keys appear only for set properties. Templates entries
        /// are not read here but by SerializeTemplates.
        /// </summary>
        internal new Dictionary<string, object> SerializeSettings()
        {
            var serializedSettings = new Dictionary<string, object>();

            if (Background.HasValue())
            {
                serializedSettings["background"] = Background;
            }
            // Border is nested only when it serialized to something, so a bare border element adds
            // no key.
            if (Border != null)
            {
                var serializedChildSettings = this.Border.Serialize();
                if (serializedChildSettings.Any())
                {
                    serializedSettings["border"] = serializedChildSettings;
                }
            }
            if (Color.HasValue())
            {
                serializedSettings["color"] = Color;
            }
            if (Font.HasValue())
            {
                serializedSettings["font"] = Font;
            }
            // Exactly one source fills "template", in the order TemplateId, then Template, then
            // TemplateHandler. The later ones are ignored even when set: TemplateId together with
            // Template emits only the jQuery handler.
            if (!string.IsNullOrEmpty(TemplateId))
            {
                // Emitted as a client handler, so the string is a script expression that reads the
                // element's HTML on the client, not template text. The id is prefixed with
                // IdPrefix.
                serializedSettings["template"] = new ClientHandlerDescriptor { HandlerName = "jQuery('" + IdPrefix + TemplateId + "').html()" };
            }
            else if (!string.IsNullOrEmpty(this.Template))
            {
                serializedSettings["template"] = this.Template;
            }
            else if (!string.IsNullOrEmpty(this.TemplateHandler))
            {
                // The handler name is passed through as a client-side handler reference, not as
                // template text.
                serializedSettings["template"] = new ClientHandlerDescriptor { HandlerName = this.TemplateHandler };
            }
            if (Visible.HasValue)
            {
                // A value of false is written as "visible": false; only null omits the key.
                serializedSettings["visible"] = Visible;
            }
            if (Rotation.HasValue)
            {
                serializedSettings["rotation"] = Rotation;
            }
            if (Format.HasValue())
            {
                serializedSettings["format"] = Format;
            }
            if (Position.HasValue)
            {
                serializedSettings["position"] = Position.Serialize();
            }

            return serializedSettings;
        }

        /// <summary>
        /// Serializes the templates. Templates are client-side <see cref="Kendo.Mvc.ClientHandlerDescriptor"/>.
        /// </summary>
        /// <returns>The serialized templates.</returns>
        public Dictionary<string, object> SerializeTemplates()
        {
            var serializedSettings = new Dictionary<string, object>();
            // Returns an empty dictionary unless Templates holds an entry under "label-template".
            // That entry's value becomes the handler name for "template".
            if (Templates.TryGetValue(TemplateName, out var handler))
            {
                serializedSettings["template"] = new ClientHandlerDescriptor { HandlerName = handler };
            }
            return serializedSettings;
        }
    }
}
