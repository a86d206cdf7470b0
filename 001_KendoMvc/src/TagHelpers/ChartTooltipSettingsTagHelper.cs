/*
 * Holds the tooltip options of a chart and hands itself to the chart as its Tooltip. Serialize
 * writes each property under its client key only when it is set. An empty tooltip tag therefore
 * produces an empty dictionary, which the chart leaves out.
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
    /// The tooltip of a chart. Only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("tooltip", ParentTag = "kendo-chart", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("tooltip", ParentTag = "kendo-stockchart", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("tooltip", ParentTag = "kendo-sparkline", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ChartTooltipSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// The tag is also accepted under kendo-stockchart and kendo-sparkline, but it attaches
        /// only to the object stored under the ChartTagHelper key. With no such entry it attaches
        /// nowhere, and a later tooltip tag replaces an earlier one.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ChartTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartTagHelper).Tooltip = this;
            }
        }

        public bool? Visible { get; set; }

        public string Format { get; set; }

        public string Template { get; set; }

        /// <summary>
        /// Shared and SharedTemplate are handled independently here: a shared template is written
        /// even when Shared is unset or false.
        /// </summary>
        public bool? Shared { get; set; }

        public string SharedTemplate { get; set; }

        public string Background { get; set; }

        public string Color { get; set; }

        public string Font { get; set; }

        /// <summary>
        /// Written as given with no range check; 0 counts as set and is written.
        /// </summary>
        public double? Opacity { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            // Nullable flags write explicit false values; only null leaves the key out.
            if (Visible.HasValue)
            {
                result["visible"] = Visible;
            }

            if (Format.HasValue())
            {
                result["format"] = Format;
            }

            if (Template.HasValue())
            {
                result["template"] = Template;
            }

            if (Shared.HasValue)
            {
                result["shared"] = Shared;
            }

            if (SharedTemplate.HasValue())
            {
                result["sharedTemplate"] = SharedTemplate;
            }

            if (Background.HasValue())
            {
                result["background"] = Background;
            }

            if (Color.HasValue())
            {
                result["color"] = Color;
            }

            if (Font.HasValue())
            {
                result["font"] = Font;
            }

            if (Opacity.HasValue)
            {
                result["opacity"] = Opacity;
            }

            return result;
        }
    }
}
