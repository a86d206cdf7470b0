using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Configures the title of the legend.
    /// </summary>
    [HtmlTargetElement("title", ParentTag = "chart-legend", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("border", "margin", "padding")]
    [SuppressTagRendering]
    public class ChartLegendTitleSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// RestrictChildren allows only border, margin and padding inside. Each fills the matching
        /// property below, and those properties are not bound from attributes.
        /// </summary>
        public ChartLegendTitleSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// The alignment of the title content. Accepted values are <c>"start"</c>, <c>"center"</c>, and <c>"end"</c>.
        /// </summary>
        public string Align { get; set; }

        /// <summary>
        /// The background color of the title area. Accepts any valid CSS color string, including HEX and RGB.
        /// </summary>
        public string Background { get; set; }

        /// <summary>
        /// Configures the border around the title.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartLegendTitleBorderSettingsTagHelper Border { get; set; }

        /// <summary>
        /// The color of the title text. Accepts any valid CSS color string, including HEX and RGB.
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// The font style of the title. This value must be formatted as a valid CSS <c>font</c> shorthand string (for example, <c>"16px Arial,Helvetica,sans-serif"</c> or <c>"bold 16px Arial"</c>).
        /// </summary>
        public string Font { get; set; }

        /// <summary>
        /// Configures the margin around the title.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartLegendTitleMarginSettingsTagHelper Margin { get; set; }

        /// <summary>
        /// Configures the padding around the title.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartLegendTitlePaddingSettingsTagHelper Padding { get; set; }

        /// <summary>
        /// The position of the title. Accepted values are <c>"top"</c>, <c>"bottom"</c>, <c>"left"</c>, and <c>"right"</c>.
        /// </summary>
        public string Position { get; set; }

        /// <summary>
        /// The title text.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Indicates if the title should be displayed.
        /// </summary>
        public bool? Visible { get; set; }

        /// <summary>
        /// Registers this title as the legend's Title. The border, margin and padding children look
        /// this instance up in context.Items under its own type, so they attach only if it is
        /// stored there.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var type = typeof(ChartLegendSettingsTagHelper);

            if (context.Items.ContainsKey(type))
            {
                var container = context.Items[type] as ChartLegendSettingsTagHelper;
                container.Title = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            // Keys appear only for values that were set, so unset values are absent from the
            // options.
            var dictionary = new Dictionary<string, object>();

            if (this.Align?.HasValue() == true)
            {
                dictionary["align"] = this.Align;
            }

            if (this.Background?.HasValue() == true)
            {
                dictionary["background"] = this.Background;
            }

            // A nested helper that exists but has no attributes serializes to an empty dictionary.
            // The Any() check keeps "border": {} out of the options, and margin and padding below
            // follow the same rule.
            if (this.Border != null)
            {
                var serializedBorder = Border.Serialize();

                if (serializedBorder.Any())
                {
                    dictionary["border"] = serializedBorder;
                }
            }

            if (this.Color?.HasValue() == true)
            {
                dictionary["color"] = this.Color;
            }

            if (this.Font?.HasValue() == true)
            {
                dictionary["font"] = this.Font;
            }

            if (this.Margin != null)
            {
                var serializedMargin = Margin.Serialize();

                if (serializedMargin.Any())
                {
                    dictionary["margin"] = serializedMargin;
                }
            }

            if (this.Padding != null)
            {
                var serializedPadding = Padding.Serialize();

                if (serializedPadding.Any())
                {
                    dictionary["padding"] = serializedPadding;
                }
            }

            if (this.Position?.HasValue() == true)
            {
                dictionary["position"] = this.Position;
            }

            if (this.Text?.HasValue() == true)
            {
                dictionary["text"] = this.Text;
            }

            // Visible is written whenever it is explicitly set, so false is sent as "visible":
            // false rather than omitted.
            if (this.Visible.HasValue)
            {
                dictionary["visible"] = this.Visible;
            }

            return dictionary;
        }
    }
}
