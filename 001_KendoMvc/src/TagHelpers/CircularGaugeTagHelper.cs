/*
 * Renders a kendo-circulargauge as a div marked with data-role "circulargauge" and builds the
 * script that creates the CircularGauge widget on it. Only scale child tags are allowed. A scale
 * tag assigns itself to Scale, and its options are nested under "scale" when any are set. Other
 * options go into the settings only when they have a value.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The kendo-circulargauge tag: a circular gauge with its scale. Only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("kendo-circulargauge")]
    [RestrictChildren("scale")]
    public class CircularGaugeTagHelper : TagHelperBase
    {
        public CircularGaugeTagHelper(IKendoHtmlGenerator generator) : base(generator)
        {
        }

        public string CenterTemplate { get; set; }

        public string CenterTemplateId { get; set; }

        public string Color { get; set; }

        public double? Opacity { get; set; }

        public string Theme { get; set; }

        public bool? Transitions { get; set; }

        public double? Value { get; set; }

        [HtmlAttributeNotBound]
        public CircularGaugeScaleSettingsTagHelper Scale { get; set; }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            // CenterTemplateId takes precedence, so when both are set CenterTemplate is ignored.
            // The id becomes a script expression that reads that element's inner HTML. For
            // example, "tpl" gives jQuery('IdPrefix-value tpl').html(), with IdPrefix's value
            // placed directly in front of the id.
            if (CenterTemplateId.HasValue())
            {
                settings["centerTemplate"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('{0}{1}').html()", IdPrefix, CenterTemplateId) };
            }
            else if (CenterTemplate.HasValue())
            {
                settings["centerTemplate"] = CenterTemplate;
            }

            if (Color.HasValue())
            {
                settings["color"] = Color;
            }

            if (Opacity.HasValue)
            {
                settings["opacity"] = Opacity;
            }

            if (Theme.HasValue())
            {
                settings["theme"] = Theme;
            }

            if (Transitions.HasValue)
            {
                settings["transitions"] = Transitions;
            }

            if (Value.HasValue)
            {
                settings["value"] = Value;
            }

            if (Scale != null)
            {
                var scaleSettings = Scale.Serialize();

                // An empty scale dictionary is skipped, so a scale tag with no options leaves no
                // "scale" key.
                if (scaleSettings.Any())
                {
                    settings["scale"] = scaleSettings;
                }
            }

            return settings;
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);

            // The id is generated first, so GenerateTag receives it along with the data-role
            // attribute.
            TagBuilder tagBuilder = Generator.GenerateTag("div", ViewContext, Id, Name, new Dictionary<string, object> { { "data-role", "circulargauge" } });

            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            output.MergeAttributes(tagBuilder);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "CircularGauge", Serialize());
        }
    }
}
