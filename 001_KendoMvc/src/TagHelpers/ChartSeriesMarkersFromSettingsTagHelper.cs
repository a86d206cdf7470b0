/*
 * Serializes the from element inside markers, which holds the marker settings for the start values
 * of a range series. It attaches itself as From on the ChartSeriesMarkersSettingsTagHelper found
 * in context.Items. It carries the same scalar options as the markers element itself, but has no
 * from or to children of its own. Its Border is set by code, not by attributes. The markers helper
 * writes this result under "from" only when it is non-empty.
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
    /// The markers of the start values of a range series. Only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("from", ParentTag = "markers", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ChartSeriesMarkersFromSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ChartSeriesMarkersSettingsTagHelper);

            // A second from element inside the same markers replaces the first, because this
            // assigns a single property.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartSeriesMarkersSettingsTagHelper).From = this;
            }
        }

        public string Background { get; set; }

        public double? Size { get; set; }

        /// <summary>
        /// An enum shape; it is converted through the Serialize extension before storage rather
        /// than stored as the enum value.
        /// </summary>
        public ChartMarkerShape? Type { get; set; }

        public bool? Visible { get; set; }

        public double? Rotation { get; set; }

        [HtmlAttributeNotBound]
        public ChartSeriesMarkersFromBorderSettingsTagHelper Border { get; set; }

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

            if (Type.HasValue)
            {
                result["type"] = Type.Serialize();
            }

            // Visible = false still produces a key; only a null Visible is omitted.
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

                // An attribute-less border element yields nothing here, which keeps "border" out
                // of the output.
                if (borderSettings.Any())
                {
                    result["border"] = borderSettings;
                }
            }

            return result;
        }
    }
}
