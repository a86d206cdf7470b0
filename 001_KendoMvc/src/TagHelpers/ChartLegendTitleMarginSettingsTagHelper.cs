/*
 * Holds the four margin distances of a chart legend title, taken from a self-closing margin tag
 * inside title, and hands itself to the enclosing title tag helper. The title nests these values
 * under its margin key. SerializeSettings writes a key only for each side that was set, so an
 * untouched tag gives an empty dictionary, which the title then leaves out.
 */
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Configures the margin around the legend title.
    /// </summary>
    [HtmlTargetElement("margin", ParentTag = "title", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartLegendTitleMarginSettingsTagHelper : TagHelperChildBase
    {
        public ChartLegendTitleMarginSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// The bottom margin distance.
        /// </summary>
        public double? Bottom { get; set; }

        /// <summary>
        /// The left margin distance.
        /// </summary>
        public double? Left { get; set; }

        /// <summary>
        /// The right margin distance.
        /// </summary>
        public double? Right { get; set; }

        /// <summary>
        /// The top margin distance.
        /// </summary>
        public double? Top { get; set; }

        /// <summary>
        /// Finds the title tag helper in context.Items under its type key. When no title entry is
        /// present, the margin is not attached and its values never reach the output. A second
        /// margin tag in the same title replaces the first.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var type = typeof(ChartLegendTitleSettingsTagHelper);

            if (context.Items.ContainsKey(type))
            {
                var container = context.Items[type] as ChartLegendTitleSettingsTagHelper;
                container.Margin = this;
            }
        }

        /// <summary>
        /// Public wrapper that returns the same dictionary as SerializeSettings.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            var dictionary = new Dictionary<string, object>();

            // Keys use lowercase client option names and values stay nullable doubles; for
            // example, Top = 5 with the other sides unset gives only { top: 5 }.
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
