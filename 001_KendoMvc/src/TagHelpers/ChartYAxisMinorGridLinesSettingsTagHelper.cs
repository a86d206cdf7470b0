/*
 * Gathers the minor grid line options of a chart Y axis from a minor-grid-lines element and
 * exposes them as a dictionary of client options. While the tag is processed, the helper finds the
 * ChartYAxisTagHelper stored in context.Items and assigns itself to that helper's MinorGridLines.
 * Serialize adds only the properties that have values, and it converts the dash type enum before
 * storing it.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Matches only directly inside y-axis-item and takes no end tag, so attributes are its only
    /// input.
    /// </summary>
    [HtmlTargetElement("minor-grid-lines", ParentTag = "y-axis-item", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartYAxisMinorGridLinesSettingsTagHelper : TagHelperChildBase
    {
        public ChartYAxisMinorGridLinesSettingsTagHelper() : base() { }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The parent is found by its type key in context.Items. When that key is absent, the
            // assignment is skipped and these settings are not linked to any axis.
            if (context.Items.ContainsKey(typeof(ChartYAxisTagHelper)))
            {
                var parentContext = context.Items[typeof(ChartYAxisTagHelper)] as ChartYAxisTagHelper;
                parentContext.MinorGridLines = this;
            }
        }
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Color { get; set; }

        public DashType? DashType { get; set; }

        public bool? Visible { get; set; }

        public double? Width { get; set; }

        public double? Step { get; set; }

        public double? Skip { get; set; }

        /// <summary>
        /// Unset properties produce no key, so an element with no attributes serializes to an empty
        /// dictionary.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Color?.HasValue() == true)
            {
                result["color"] = Color;
            }
            // DashType is stored through its Serialize extension rather than as the raw enum
            // value, unlike the numeric and boolean entries.
            if (DashType.HasValue)
            {
                result["dashType"] = DashType.Serialize();
            }
            if (Visible.HasValue)
            {
                result["visible"] = Visible;
            }
            if (Width.HasValue)
            {
                result["width"] = Width;
            }
            if (Step.HasValue)
            {
                result["step"] = Step;
            }
            if (Skip.HasValue)
            {
                result["skip"] = Skip;
            }

            return result;
        }
    }
}
