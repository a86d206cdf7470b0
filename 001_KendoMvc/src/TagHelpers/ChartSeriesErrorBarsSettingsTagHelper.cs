/*
 * Gathers the error-bars options of one series-item and attaches them to that series' ErrorBars
 * property through the ChartSeriesTagHelper stored in context.Items. Value, XValue and YValue are
 * kept as strings and written unchanged, so whatever text the markup supplies is passed through to
 * the options. A nested line element supplies Line. Line is serialized and included only when it
 * produced at least one option.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The error bars of a series. Only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("error-bars", ParentTag = "series-item", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ChartSeriesErrorBarsSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ChartSeriesTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartSeriesTagHelper).ErrorBars = this;
            }
        }

        /// <summary>
        /// Kept as a string and copied to "value" exactly as given; no parsing or range check
        /// happens here.
        /// </summary>
        public string Value { get; set; }

        public string XValue { get; set; }

        public string YValue { get; set; }

        public string Color { get; set; }

        public bool? EndCaps { get; set; }

        [HtmlAttributeNotBound]
        public ChartSeriesErrorBarsLineSettingsTagHelper Line { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (Value.HasValue())
            {
                result["value"] = Value;
            }

            // XValue and YValue are checked and written separately, so either one can appear
            // without the other and without Value.
            if (XValue.HasValue())
            {
                result["xValue"] = XValue;
            }

            if (YValue.HasValue())
            {
                result["yValue"] = YValue;
            }

            if (Color.HasValue())
            {
                result["color"] = Color;
            }

            if (EndCaps.HasValue)
            {
                result["endCaps"] = EndCaps;
            }

            if (Line != null)
            {
                var lineSettings = Line.Serialize();

                // An attached line element with no attributes set is dropped here rather than
                // written as an empty "line" object.
                if (lineSettings.Any())
                {
                    result["line"] = lineSettings;
                }
            }

            return result;
        }
    }
}
