/*
 * Builds the markers options of one series-item and attaches them to the series through the
 * ChartSeriesTagHelper in context.Items. The scalar options come straight from markup attributes.
 * Border, From and To are set only by code; From, for example, is set by the from element's
 * AddSelfToParent. Serialize writes each scalar that has a value, then the nested border, from and
 * to dictionaries in that order, each only when it is non-empty. The series in turn writes this
 * result under "markers" only when it is non-empty.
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
    /// The markers of a series. Only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("markers", ParentTag = "series-item", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ChartSeriesMarkersSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ChartSeriesTagHelper);

            // Sets the series' Markers; if no series helper is stored in context.Items, nothing is
            // attached.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartSeriesTagHelper).Markers = this;
            }
        }

        public string Background { get; set; }

        public double? Size { get; set; }

        public ChartMarkerShape? Type { get; set; }

        public bool? Visible { get; set; }

        public double? Rotation { get; set; }

        [HtmlAttributeNotBound]
        public ChartSeriesMarkersBorderSettingsTagHelper Border { get; set; }

        /// <summary>
        /// Filled when a nested from element registers itself; it stays null otherwise, and then no
        /// "from" key is written.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartSeriesMarkersFromSettingsTagHelper From { get; set; }

        [HtmlAttributeNotBound]
        public ChartSeriesMarkersToSettingsTagHelper To { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (Background.HasValue())
            {
                result["background"] = Background;
            }

            if (Size.HasValue)
            {
                result["size"] = Size;
            }

            // Type is an enum turned into its output form by the Serialize extension. Background,
            // a string, is gated by HasValue, while Size and Rotation are gated only by being
            // non-null.
            if (Type.HasValue)
            {
                result["type"] = Type.Serialize();
            }

            if (Visible.HasValue)
            {
                result["visible"] = Visible;
            }

            if (Rotation.HasValue)
            {
                result["rotation"] = Rotation;
            }

            if (Border != null)
            {
                var borderSettings = Border.Serialize();

                if (borderSettings.Any())
                {
                    result["border"] = borderSettings;
                }
            }

            if (From != null)
            {
                var fromSettings = From.Serialize();

                // Example: markers with size 8 and a from element carrying only visible false
                // yields { "size": 8, "from": { "visible": false } }.
                if (fromSettings.Any())
                {
                    result["from"] = fromSettings;
                }
            }

            if (To != null)
            {
                var toSettings = To.Serialize();

                // To follows the same rule as From, so the start and end values can be styled
                // separately, or either can be left out.
                if (toSettings.Any())
                {
                    result["to"] = toSettings;
                }
            }

            return result;
        }
    }
}
