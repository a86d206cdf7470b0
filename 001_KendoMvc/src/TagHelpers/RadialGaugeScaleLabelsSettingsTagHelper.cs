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
    /// Defines the labels for the major ticks of the Gauge.
    /// </summary>
    [RestrictChildren("border", "margin", "padding", "labels-template")]
    [HtmlTargetElement("radialgauge-scale-labels", ParentTag = "scale", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class RadialGaugeScaleLabelsSettingsTagHelper : TagHelperChildBase, ITemplateComponent
    {
        public RadialGaugeScaleLabelsSettingsTagHelper()
            : base()
        {
            // Templates is created up front so Serialize can check it without a null test, even
            // when no labels-template child is present.
            Templates = new Dictionary<string, string>();
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Assigns itself to the scale's Labels property. A second labels tag under the same scale
        /// replaces the first.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var type = typeof(RadialGaugeScaleSettingsTagHelper);
            if (context.Items.ContainsKey(type))
            {
                ((RadialGaugeScaleSettingsTagHelper)context.Items[type]).Labels = this;
            }
        }


        /// <summary>
        /// Gets the settings.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, object> Serialize()
        {
            var settings  = SerializeSettings();

            // A template stored under "labels-template" overrides whatever template
            // SerializeSettings chose. It is emitted as a handler descriptor rather than a plain
            // string.
            if (Templates.ContainsKey(LabelsTemplateName)) {
            settings["template"] = new ClientHandlerDescriptor { HandlerName = Templates[LabelsTemplateName] };
            }

            return settings;

        }

        /// <summary>
        /// Gets or sets the color for the background of the labels.
        /// </summary>
        public string Background { get; set; }

        /// <summary>
        /// Configures the border of the scale labels.
        /// </summary>
        [HtmlAttributeNotBound]
        public RadialGaugeScaleLabelsBorderSettingsTagHelper Border { get; set; }

        /// <summary>
        /// Gets or sets the color of the label.
        /// By default the labels inherit their color from the "gauge" CSS class, "gauge-light" or "gauge-dark" depending on the value of the theme property.
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// Gets or sets the font style of label.
        /// </summary>
        public string Font { get; set; }

        /// <summary>
        /// Gets or sets the standard formatting string which is applied to the label text.
        /// </summary>
        public string Format { get; set; }

        /// <summary>
        /// Configures the margin of the labels.
        /// </summary>
        [HtmlAttributeNotBound]
        public RadialGaugeScaleLabelsMarginSettingsTagHelper Margin { get; set; }

        /// <summary>
        /// Configures the padding of the labels.
        /// </summary>
        [HtmlAttributeNotBound]
        public RadialGaugeScaleLabelsPaddingSettingsTagHelper Padding { get; set; }

        /// <summary>
        /// Gets or sets the position of the labels.
        /// </summary>
        public GaugeRadialScaleLabelsPosition? Position { get; set; }

        /// <summary>
        /// Gets or sets the template.
        /// </summary>
        public string Template { get; set; }

        /// <summary>
        /// Gets or sets the template ID.
        /// </summary>
        public string TemplateId { get; set; }

        /// <summary>
        /// Gets or sets the template as view.
        /// </summary>
        public IHtmlContent TemplateView {
            // Reading this property always gives null. Setting it renders the content and
            // overwrites Template, so whichever of the two is assigned last wins.
            get {
                return null;
            }
            set {
                Template = value.PartialViewToString();
            }
         }
        /// <summary>
        /// Gets or sets the template handler.
        /// </summary>
        public string TemplateHandler { get; set; }

        /// <summary>
        /// If set to "false" the gauge labels will not be rendered.
        /// </summary>
        public bool? Visible { get; set; }

        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates { get; }

        private const string LabelsTemplateName = "labels-template";

        internal Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();

            if (Background.HasValue())
            {
                settings["background"] = Background;
            }

            // Nested settings are added only when they serialize to at least one entry, so an
            // empty border, margin or padding tag adds no key.
            if (Border != null)
            {
                var borderSettings = Border.Serialize();
                if (borderSettings.Any())
                {
                    settings["border"] = borderSettings;
                }
            }

            if (Color.HasValue())
            {
                settings["color"] = Color;
            }

            if (Font.HasValue())
            {
                settings["font"] = Font;
            }

            if (Format.HasValue())
            {
                settings["format"] = Format;
            }

            if (Margin != null)
            {
                var marginSettings = Margin.Serialize();
                if (marginSettings.Any())
                {
                    settings["margin"] = marginSettings;
                }
            }

            if (Padding != null)
            {
                var paddingSettings = Padding.Serialize();
                if (paddingSettings.Any())
                {
                    settings["padding"] = paddingSettings;
                }
            }

            // The nullable enum is converted by its Serialize extension into the value the client
            // widget expects.
            if (Position != null)
            {
                settings["position"] = (Position as GaugeRadialScaleLabelsPosition?).Serialize();
            }

            // At most one "template" key is written here, with precedence TemplateId, then
            // Template, then TemplateHandler. TemplateId becomes a client expression that reads
            // the HTML of the element selected by IdPrefix followed by the id.
            if (!string.IsNullOrEmpty(TemplateId))
            {
                settings["template"] = new ClientHandlerDescriptor{ HandlerName = string.Format("jQuery('{0}{1}').html()", IdPrefix, TemplateId) };
            }
            else if (!string.IsNullOrEmpty(Template))
            {
                settings["template"] = Template;
            }
            else if (!string.IsNullOrEmpty(TemplateHandler))
            {
                settings["template"] = new ClientHandlerDescriptor{HandlerName = TemplateHandler};
            }

            // The null check keeps an explicit false, so Visible = false is still sent.
            if (Visible != null)
            {
                settings["visible"] = Visible;
            }

            return settings;
        }

    }
}
