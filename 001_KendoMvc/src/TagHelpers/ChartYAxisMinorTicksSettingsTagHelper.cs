/*
 * Reads the minor tick options of a chart Y axis from a minor-ticks element and turns them into
 * client option entries. When it is processed, the helper places itself on the ChartYAxisTagHelper
 * stored in context.Items as that helper's MinorTicks, and the parent can then call Serialize on
 * it. It has the same property set and key names as the major tick helper, but it binds to a
 * different tag and fills a different parent slot.
 */
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Valid only as a direct child of y-axis-item and written without an end tag.
    /// </summary>
    [HtmlTargetElement("minor-ticks", ParentTag = "y-axis-item", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartYAxisMinorTicksSettingsTagHelper : TagHelperChildBase
    {
        public ChartYAxisMinorTicksSettingsTagHelper() : base() { }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The lookup key is the parent's Type. Without that entry, this helper is never
            // attached.
            if (context.Items.ContainsKey(typeof(ChartYAxisTagHelper)))
            {
                var parentContext = context.Items[typeof(ChartYAxisTagHelper)] as ChartYAxisTagHelper;
                parentContext.MinorTicks = this;
            }
        }
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Color { get; set; }

        public double? Size { get; set; }

        public bool? Visible { get; set; }

        public double? Width { get; set; }

        public double? Step { get; set; }

        public double? Skip { get; set; }

        /// <summary>
        /// Only properties that were set become entries. For example, visible="false" width="2"
        /// yields "visible" mapped to false and "width" mapped to 2, with no other keys.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Color?.HasValue() == true)
            {
                result["color"] = Color;
            }
            if (Size.HasValue)
            {
                result["size"] = Size;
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
