using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Configures the default pane border.
    /// </summary>
    [HtmlTargetElement("border", ParentTag = "pane-defaults", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartPaneDefaultsBorderSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Matches border only directly under pane-defaults and must be self-closing. A border
        /// under pane is handled by ChartPaneBorderSettingsTagHelper instead.
        /// </summary>
        public ChartPaneDefaultsBorderSettingsTagHelper()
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
        /// Attaches this border to the pane-defaults helper, not to a single pane. Without that
        /// helper in context.Items, the settings are dropped.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var type = typeof(ChartPaneDefaultsSettingsTagHelper);

            if (context.Items.ContainsKey(type))
            {
                var container = context.Items[type] as ChartPaneDefaultsSettingsTagHelper;
                container.Border = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            // Only set properties become keys, so an attribute-less <border /> gives an empty
            // dictionary.
            var dictionary = new Dictionary<string, object>();

            // A null Color short-circuits to false, so it adds no key.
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
