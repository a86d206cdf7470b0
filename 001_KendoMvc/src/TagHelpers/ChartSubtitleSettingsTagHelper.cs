using System.Collections.Generic;
using System.Linq;
using System.Text.Encodings.Web;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Razor.TagHelpers;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The base tag helper class for Chart Subtitle.
    /// </summary>
    [RestrictChildren("border", "margin", "padding")]
    [HtmlTargetElement("chart-subtitle", ParentTag = "kendo-chart", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ChartSubtitleSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChartSubtitleSettingsTagHelper" /> class.
        /// </summary>
        public ChartSubtitleSettingsTagHelper()
        {
        }

        /// <summary>
        /// Asynchronously executes the ChartSubtitleSettingsTagHelper with the given context and output.
        /// </summary>
        /// <param name="context">Contains information associated with the current HTML tag.</param>
        /// <param name="output">A stateful HTML element used to generate an HTML tag.</param>
        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Sets itself as the parent chart's Subtitle. If no ChartTagHelper is in context.Items,
        /// for example when this tag is not nested in a chart, nothing is registered and these
        /// settings are never sent.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            if (context.Items.ContainsKey(typeof(ChartTagHelper)))
            {
                (context.Items[typeof(ChartTagHelper)] as ChartTagHelper).Subtitle = this;
            }
        }

        /// <summary>
        /// Public entry point for the parent chart. It returns a new dictionary on each call.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Defines in what position the title should be rendered. Supported values - left, right, center
        /// </summary>
        public string Align { get; set; }

        /// <summary>
        /// The title background color, by default there is no background color.
        /// </summary>
        public string Background { get; set; }

        /// <summary>
        /// Not bound from an attribute. RestrictChildren allows border, margin and padding only as
        /// nested child elements.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartSubtitleBorderSettingsTagHelper Border { get; set; }

        /// <summary>
        /// The title color, by default the title is inherited from the theme.
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// The CSS font shorthand of the chart title. Sample values are 20px Arial or bold 14px Verdana
        /// </summary>
        public string Font { get; set; }

        [HtmlAttributeNotBound]
        public ChartSubtitleMarginSettingsTagHelper Margin { get; set; }

        [HtmlAttributeNotBound]
        public ChartSubtitlePaddingSettingsTagHelper Padding { get; set; }

        /// <summary>
        /// Specifies the position of the chart title. Supported values are top and bottom
        /// </summary>
        public string Position { get; set; }

        /// <summary>
        /// The text of the title.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// If set to false, the chart will hide the title. By default the title is visible.
        /// </summary>
        public bool? Visible { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            // Keys are the camelCase option names the client-side chart reads. Only settings that
            // were given are added, so an unconfigured subtitle serializes to an empty dictionary.
            var result = new Dictionary<string, object>();

            // Null strings, and any value HasValue rejects, are left out so the client-side theme
            // defaults apply.
            if (Align?.HasValue() == true)
            {
                result["align"] = Align;
            }

            if (Background?.HasValue() == true)
            {
                result["background"] = Background;
            }

            if (Border != null)
            {
                var serializedBorder = Border.Serialize();
                // An empty nested dictionary is dropped, so a bare <border /> adds no "border" key
                // and the client keeps its default border.
                if (serializedBorder.Any()) {
                    result["border"] = serializedBorder;
                }
            }

            if (Color?.HasValue() == true)
            {
                result["color"] = Color;
            }

            if (Font?.HasValue() == true)
            {
                result["font"] = Font;
            }

            if (Margin != null)
            {
                var serializedMargin = Margin.Serialize();
                if (serializedMargin.Any()) {
                    result["margin"] = serializedMargin;
                }
            }

            if (Padding != null)
            {
                var serializedPadding = Padding.Serialize();
                if (serializedPadding.Any()) {
                    result["padding"] = serializedPadding;
                }
            }

            if (Position?.HasValue() == true)
            {
                result["position"] = Position;
            }

            if (Text?.HasValue() == true)
            {
                result["text"] = Text;
            }

            // Only null is skipped, so an explicit false is still sent. For example,
            // visible="false" produces result["visible"] = false, which hides the subtitle.
            if (Visible.HasValue)
            {
                result["visible"] = Visible;
            }

            return result;
        }
    }
}
