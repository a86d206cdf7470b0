using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Configures the border around the legend title.
    /// </summary>
    [HtmlTargetElement("border", ParentTag = "title", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartLegendTitleBorderSettingsTagHelper : TagHelperChildBase
    {
        public ChartLegendTitleBorderSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// The border color. Accepts any valid CSS color string, including HEX and RGB.
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// The border dash style.
        /// 
        /// The supported values for the DashType are:
        /// <ul>
        /// <li>DashType.Dash - A line as a series of dashes.</li>
        /// <li>DashType.DashDot - A line as a series of alternating dashes and dots.</li>
        /// <li>DashType.Dot - A line as a series of dots.</li>
        /// <li>DashType.LargeDash - A line as a series of large dashes.</li>
        /// <li>DashType.LongDash - A line as a series of long dashes.</li>
        /// <li>DashType.LongDashDot - A line as a series of alternating long dashes and dots.</li>
        /// <li>DashType.LongDashDotDot - A line as a series of alternating long dashes and a pair of dots.</li>
        /// <li>DashType.Solid - A solid line.</li>
        /// <li>DashType.SmallDash - A line as a series of small dashes.</li>
        /// </ul>
        /// </summary>
        public DashType? DashType { get; set; }

        /// <summary>
        /// The width of the border in pixels. Set it to <c>0</c> to remove it.
        /// </summary>
        public double? Width { get; set; }

        /// <summary>
        /// Attaches this border to the enclosing legend title. If no legend title helper is
        /// registered in context.Items, nothing is attached and these settings never reach the
        /// output.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var type = typeof(ChartLegendTitleSettingsTagHelper);

            if (context.Items.ContainsKey(type))
            {
                var container = context.Items[type] as ChartLegendTitleSettingsTagHelper;
                container.Border = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            // Only properties that were set become keys. An empty <border /> yields an empty
            // dictionary, and the title then leaves it out.
            var dictionary = new Dictionary<string, object>();

            // A null Color short-circuits to false, so it adds no key. Only a string that passes
            // HasValue() is written.
            if (this.Color?.HasValue() == true)
            {
                dictionary["color"] = this.Color;
            }

            if (this.DashType.HasValue)
            {
                dictionary["dashType"] = this.DashType.Serialize();
            }

            // The check is for null, not zero. Width = 0 is written as "width": 0, which removes
            // the border as documented above.
            if (this.Width.HasValue)
            {
                dictionary["width"] = this.Width;
            }

            return dictionary;
        }
    }
}
