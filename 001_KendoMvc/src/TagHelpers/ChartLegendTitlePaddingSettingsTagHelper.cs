using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Configures the padding around the legend title.
    /// </summary>
    [HtmlTargetElement("padding", ParentTag = "title", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartLegendTitlePaddingSettingsTagHelper : TagHelperChildBase
    {
        public ChartLegendTitlePaddingSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// The bottom padding distance in pixels. If set, overrides the single <c>padding</c> value.
        /// </summary>
        public double? Bottom { get; set; }

        /// <summary>
        /// The left padding distance in pixels. If set, overrides the single <c>padding</c> value.
        /// </summary>
        public double? Left { get; set; }

        /// <summary>
        /// The right padding distance in pixels. If set, overrides the single <c>padding</c> value.
        /// </summary>
        public double? Right { get; set; }

        /// <summary>
        /// The top padding distance in pixels. If set, overrides the single <c>padding</c> value.
        /// </summary>
        public double? Top { get; set; }

        /// <summary>
        /// Attaches this padding to the enclosing legend title. If no title helper is registered in
        /// context.Items, the settings are dropped.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var type = typeof(ChartLegendTitleSettingsTagHelper);

            if (context.Items.ContainsKey(type))
            {
                var container = context.Items[type] as ChartLegendTitleSettingsTagHelper;
                container.Padding = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Returns an empty dictionary when no side is set, and the title then leaves padding out.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            // Sides are written one by one. Left = 4 and Right = 4 alone give {"left": 4, "right":
            // 4}, and the top and bottom keys stay absent.
            var dictionary = new Dictionary<string, object>();

            // Only null is skipped, so a side set to 0 is still written as 0.
            if (this.Bottom.HasValue)
            {
                dictionary["bottom"] = this.Bottom;
            }

            if (this.Left.HasValue)
            {
                dictionary["left"] = this.Left;
            }

            if (this.Right.HasValue)
            {
                dictionary["right"] = this.Right;
            }

            if (this.Top.HasValue)
            {
                dictionary["top"] = this.Top;
            }

            return dictionary;
        }
    }
}
