using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper for `ChartXAxisPlotBandLabelBorderSettings`.
    /// </summary>
    [HtmlTargetElement("border", ParentTag = "label", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartXAxisPlotBandLabelBorderSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Creates a new instance of <see cref="ChartXAxisPlotBandLabelBorderSettingsTagHelper"/>.
        /// </summary>
        public ChartXAxisPlotBandLabelBorderSettingsTagHelper()
        {
        }

        /// <summary>
        /// Processes the tag helper.
        /// </summary>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// The border attaches only under a plot band label tag helper, and the last border tag
        /// wins.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            if (context.Items.ContainsKey(typeof(ChartXAxisPlotBandLabelSettingsTagHelper)))
            {
                ((ChartXAxisPlotBandLabelSettingsTagHelper)context.Items[typeof(ChartXAxisPlotBandLabelSettingsTagHelper)]).Border = this;
            }
        }

        /// <summary>
        /// Serializes the properties of this instance to an object.
        /// </summary>
        /// <returns>A serialized object ready to be converted to JSON.</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Sets the border color of the label. If not set, the plot band's border.color value is inherited.
        /// </summary>
        public string? Color { get; set; }

        /// <summary>
        /// Sets the stroke type of the border of the label. If not set, the plot band's border.dashType value is inherited.
        /// </summary>
        public DashType? DashType { get; set; }

        /// <summary>
        /// Sets the width of the border of the label. If not set, the plot band's border.width value is inherited.
        /// </summary>
        public double? Width { get; set; }

        /// <summary>
        /// Serializes the 'ChartXAxisPlotBandLabelBorderSettings' properties of this instance to a dictionary.
        /// </summary>
        /// <returns>A serialized object ready to be converted to JSON.</returns>
        internal Dictionary<string, object> SerializeSettings()
        {
            // Unset properties add no key, so the plot band's border color, dash type and width
            // apply unless overridden here.
            var result = new Dictionary<string, object>();

            if (Color.HasValue())
            {
                result["color"] = Color;
            }

            if (DashType.HasValue)
            {
                // The enum is converted with Serialize rather than written directly.
                result["dashType"] = DashType.Serialize();
            }

            // Only null is skipped, so a width of 0 is written and overrides the inherited width.
            if (Width.HasValue)
            {
                result["width"] = Width;
            }

            return result;
        }
    }
}
