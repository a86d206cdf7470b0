/*
 * Collects legend options for a chart or stock chart and assigns itself to the ChartTagHelper in
 * the shared context items, replacing any legend assigned before. Serialize maps each set property
 * to its client key. The position and orientation enums are converted with the Serialize extension
 * rather than stored as enum values. A title dictionary is nested when it has keys.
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
    /// The legend of a chart. Only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("chart-legend", ParentTag = "kendo-chart", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("chart-legend", ParentTag = "kendo-stockchart", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ChartLegendSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // This is assignment, not Add, so a second chart-legend tag under the same chart
            // overwrites the first one.
            var parentType = typeof(ChartTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartTagHelper).Legend = this;
            }
        }

        public bool? Visible { get; set; }

        public ChartLegendPosition? Position { get; set; }

        public ChartLegendOrientation? Orientation { get; set; }

        public string Align { get; set; }

        public string Background { get; set; }

        public double? OffsetX { get; set; }

        public double? OffsetY { get; set; }

        public bool? Reverse { get; set; }

        public double? Height { get; set; }

        public double? Width { get; set; }

        public double? Spacing { get; set; }

        [HtmlAttributeNotBound]
        public ChartLegendTitleSettingsTagHelper Title { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (Visible.HasValue)
            {
                result["visible"] = Visible;
            }

            // Serialize is called on the nullable enum only after the HasValue check, so a null
            // position never reaches it; orientation below works the same way.
            if (Position.HasValue)
            {
                result["position"] = Position.Serialize();
            }

            if (Orientation.HasValue)
            {
                result["orientation"] = Orientation.Serialize();
            }

            if (Align.HasValue())
            {
                result["align"] = Align;
            }

            if (Background.HasValue())
            {
                result["background"] = Background;
            }

            // Offsets, sizes and spacing are copied as doubles. Zero or negative numbers are
            // passed on unchanged, because only null is skipped.
            if (OffsetX.HasValue)
            {
                result["offsetX"] = OffsetX;
            }

            if (OffsetY.HasValue)
            {
                result["offsetY"] = OffsetY;
            }

            if (Reverse.HasValue)
            {
                result["reverse"] = Reverse;
            }

            if (Height.HasValue)
            {
                result["height"] = Height;
            }

            if (Width.HasValue)
            {
                result["width"] = Width;
            }

            if (Spacing.HasValue)
            {
                result["spacing"] = Spacing;
            }

            // The title is nested only when its dictionary has keys, so an empty title tag adds no
            // title key.
            if (Title != null)
            {
                var titleSettings = Title.Serialize();

                if (titleSettings.Any())
                {
                    result["title"] = titleSettings;
                }
            }

            return result;
        }
    }
}
