/*
 * Collects the series-defaults element placed directly inside a kendo-chart or kendo-stockchart
 * tag and turns it into a dictionary of chart options. Attribute values land in the plain
 * properties. The nested settings objects arrive when their own tag helpers assign themselves to
 * the matching property. AddSelfToParent registers this instance with the chart by finding the
 * chart helper in the shared context.Items under its type key. Serialize later walks the
 * properties in a fixed order and writes a key only for an option that has a value, or for a
 * nested setting whose own dictionary is non-empty.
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
    /// The options every series of the chart starts from. Only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("series-defaults", ParentTag = "kendo-chart", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("series-defaults", ParentTag = "kendo-stockchart", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ChartSeriesDefaultsSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Adds nothing of its own; all processing is left to the base class.
        /// </summary>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Attaches this instance as the chart's SeriesDefaults, so a second series-defaults
        /// element in the same chart overwrites the first.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ChartTagHelper);

            // When no chart helper is stored under its type key, nothing is attached and no error
            // is raised.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartTagHelper).SeriesDefaults = this;
            }
        }

        public string Type { get; set; }

        public bool? Stack { get; set; }

        public double? Gap { get; set; }

        public double? Spacing { get; set; }

        /// <summary>
        /// Not bound from an HTML attribute, so it stays null unless code such as a nested tag
        /// helper assigns it.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartSeriesDefaultsLabelsSettingsTagHelper Labels { get; set; }

        [HtmlAttributeNotBound]
        public ChartSeriesDefaultsLegendItemSettingsTagHelper LegendItem { get; set; }

        [HtmlAttributeNotBound]
        public ChartSeriesDefaultsNotesSettingsTagHelper Notes { get; set; }

        [HtmlAttributeNotBound]
        public ChartSeriesDefaultsOverlaySettingsTagHelper Overlay { get; set; }

        [HtmlAttributeNotBound]
        public ChartSeriesDefaultsTooltipSettingsTagHelper Tooltip { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (Type.HasValue())
            {
                result["type"] = Type;
            }

            // Presence decides, not truth: Stack = false is still written as "stack": false, and
            // only null leaves the key out.
            if (Stack.HasValue)
            {
                result["stack"] = Stack;
            }

            // Gap = 0 produces "gap": 0 because HasValue tests for a value, not a non-zero one;
            // Gap = null omits the key.
            if (Gap.HasValue)
            {
                result["gap"] = Gap;
            }

            if (Spacing.HasValue)
            {
                result["spacing"] = Spacing;
            }

            if (Labels != null)
            {
                var labelsSettings = Labels.Serialize();

                // A nested element with no options set serializes to an empty dictionary, and this
                // check keeps an empty "labels" object out of the result.
                if (labelsSettings.Any())
                {
                    result["labels"] = labelsSettings;
                }
            }

            if (LegendItem != null)
            {
                var legendItemSettings = LegendItem.Serialize();

                if (legendItemSettings.Any())
                {
                    result["legendItem"] = legendItemSettings;
                }
            }

            if (Notes != null)
            {
                var notesSettings = Notes.Serialize();

                if (notesSettings.Any())
                {
                    result["notes"] = notesSettings;
                }
            }

            if (Overlay != null)
            {
                var overlaySettings = Overlay.Serialize();

                if (overlaySettings.Any())
                {
                    result["overlay"] = overlaySettings;
                }
            }

            if (Tooltip != null)
            {
                var tooltipSettings = Tooltip.Serialize();

                if (tooltipSettings.Any())
                {
                    result["tooltip"] = tooltipSettings;
                }
            }

            return result;
        }
    }
}
