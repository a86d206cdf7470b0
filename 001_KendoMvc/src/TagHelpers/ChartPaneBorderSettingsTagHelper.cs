using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Configures the pane border.
    /// </summary>
    [HtmlTargetElement("border", ParentTag = "pane", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartPaneBorderSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Matches border only directly under pane. It must be self-closing, because
        /// TagStructure.WithoutEndTag rejects an end tag.
        /// </summary>
        public ChartPaneBorderSettingsTagHelper()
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
        /// The width of the border in pixels.
        /// </summary>
        public double? Width { get; set; }

        /// <summary>
        /// Attaches this border to the enclosing pane. If no pane helper is registered in
        /// context.Items, the settings are dropped without error.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var type = typeof(ChartPaneTagHelper);

            if (context.Items.ContainsKey(type))
            {
                var container = context.Items[type] as ChartPaneTagHelper;
                container.Border = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            // Only set properties become keys, so a bare <border /> gives an empty dictionary.
            var dictionary = new Dictionary<string, object>();

            // A null Color is skipped before HasValue() is called, so it adds no key.
            if (this.Color?.HasValue() == true)
            {
                dictionary["color"] = this.Color;
            }

            if (this.DashType.HasValue)
            {
                dictionary["dashType"] = this.DashType.Serialize();
            }

            // Zero passes this null check, so Width = 0 is sent as "width": 0.
            if (this.Width.HasValue)
            {
                dictionary["width"] = this.Width;
            }

            return dictionary;
        }
    }
}
