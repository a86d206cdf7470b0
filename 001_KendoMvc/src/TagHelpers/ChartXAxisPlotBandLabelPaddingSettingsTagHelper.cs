using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper for `ChartXAxisPlotBandLabelPaddingSettings`.
    /// </summary>
    [HtmlTargetElement("padding", ParentTag = "label", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartXAxisPlotBandLabelPaddingSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Creates a new instance of <see cref="ChartXAxisPlotBandLabelPaddingSettingsTagHelper"/>.
        /// </summary>
        public ChartXAxisPlotBandLabelPaddingSettingsTagHelper()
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
        /// The padding attaches only under a plot band label tag helper, and a second padding tag
        /// replaces the first.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            if (context.Items.ContainsKey(typeof(ChartXAxisPlotBandLabelSettingsTagHelper)))
            {
                ((ChartXAxisPlotBandLabelSettingsTagHelper)context.Items[typeof(ChartXAxisPlotBandLabelSettingsTagHelper)]).Padding = this;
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
        /// Sets the bottom padding of the label.
        /// </summary>
        public double? Bottom { get; set; }

        /// <summary>
        /// Sets the left padding of the label.
        /// </summary>
        public double? Left { get; set; }

        /// <summary>
        /// Sets the right padding of the label.
        /// </summary>
        public double? Right { get; set; }

        /// <summary>
        /// Sets the top padding of the label.
        /// </summary>
        public double? Top { get; set; }

        /// <summary>
        /// Serializes the 'ChartXAxisPlotBandLabelPaddingSettings' properties of this instance to a dictionary.
        /// </summary>
        /// <returns>A serialized object ready to be converted to JSON.</returns>
        internal Dictionary<string, object> SerializeSettings()
        {
            // Each side is written independently and unset sides are left out. For example,
            // left="4" right="4" gives {"left": 4, "right": 4}.
            var result = new Dictionary<string, object>();

            // Only null is skipped, so 0 on any side is written.
            if (Bottom.HasValue)
            {
                result["bottom"] = Bottom;
            }

            if (Left.HasValue)
            {
                result["left"] = Left;
            }

            if (Right.HasValue)
            {
                result["right"] = Right;
            }

            if (Top.HasValue)
            {
                result["top"] = Top;
            }

            return result;
        }
    }
}
