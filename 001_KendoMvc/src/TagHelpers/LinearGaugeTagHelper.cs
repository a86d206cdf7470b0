/*
 * Renders the kendo-lineargauge tag as a div and writes the script that starts the LinearGauge
 * widget. Its settings are gathered from the scale and pointers child tags. Those children set
 * Scale and Pointers on this tag, and SerializeSettings then reads their Serialize results.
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
    /// The kendo-lineargauge tag: a linear gauge with its scale and pointers. Only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("kendo-lineargauge")]
    [RestrictChildren("scale", "pointers")]
    public class LinearGaugeTagHelper : TagHelperBase
    {
        public LinearGaugeTagHelper(IKendoHtmlGenerator generator) : base(generator)
        {
        }

        public string Theme { get; set; }

        public bool? Transitions { get; set; }

        [HtmlAttributeNotBound]
        public LinearGaugePointersTagHelper Pointers { get; set; }

        [HtmlAttributeNotBound]
        public LinearGaugeScaleSettingsTagHelper Scale { get; set; }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            if (Theme.HasValue())
            {
                settings["theme"] = Theme;
            }

            if (Transitions.HasValue)
            {
                settings["transitions"] = Transitions;
            }

            // Pointers are written under the singular key pointer, as a list with one dictionary
            // per pointer tag; a pointers tag that holds no pointers leaves the key out.
            if (Pointers != null && Pointers.Pointers.Any())
            {
                settings["pointer"] = Pointers.Pointers.Select(item => item.Serialize()).ToList();
            }

            if (Scale != null)
            {
                var scaleSettings = Scale.Serialize();

                // A scale tag with no option set serializes to an empty dictionary and is left
                // out, so the key appears only when it has content.
                if (scaleSettings.Any())
                {
                    settings["scale"] = scaleSettings;
                }
            }

            return settings;
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            // Id must exist before GenerateTag reads it.
            GenerateId(output);

            TagBuilder tagBuilder = Generator.GenerateTag("div", ViewContext, Id, Name, new Dictionary<string, object>());

            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            output.MergeAttributes(tagBuilder);
        }

        protected override string GetInitializationScript()
        {
            // LinearGauge is the name of the client widget that the script starts.
            return Initializer.Initialize(Selector, "LinearGauge", Serialize());
        }
    }
}
