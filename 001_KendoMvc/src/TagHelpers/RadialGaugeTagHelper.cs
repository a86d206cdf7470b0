/*
 * Renders a kendo-radialgauge tag as a plain div and emits the script that creates the RadialGauge
 * widget. The pointers and scale child tags attach themselves to Pointers and Scale, and
 * SerializeSettings folds their output in with the theme and transitions attributes, leaving out
 * anything that was not given.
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
    /// The kendo-radialgauge tag: a radial gauge with its scale and pointers. Only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("kendo-radialgauge")]
    [RestrictChildren("scale", "pointers")]
    public class RadialGaugeTagHelper : TagHelperBase
    {
        public RadialGaugeTagHelper(IKendoHtmlGenerator generator) : base(generator)
        {
        }

        public string Theme { get; set; }

        public bool? Transitions { get; set; }

        [HtmlAttributeNotBound]
        public RadialGaugePointersTagHelper Pointers { get; set; }

        [HtmlAttributeNotBound]
        public RadialGaugeScaleSettingsTagHelper Scale { get; set; }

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

            // The list goes under the key "pointer"; e.g. two pointer tags give a list of two
            // dictionaries in list order, while a pointers tag with no pointers writes nothing.
            if (Pointers != null && Pointers.Pointers.Any())
            {
                settings["pointer"] = Pointers.Pointers.Select(item => item.Serialize()).ToList();
            }

            if (Scale != null)
            {
                var scaleSettings = Scale.Serialize();

                // A scale whose settings serialize to nothing is left out rather than sent as an
                // empty object.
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

            // No extra attributes are passed, so the div carries only what GenerateTag produces
            // from Id and Name.
            TagBuilder tagBuilder = Generator.GenerateTag("div", ViewContext, Id, Name, new Dictionary<string, object>());

            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            output.MergeAttributes(tagBuilder);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "RadialGauge", Serialize());
        }
    }
}
