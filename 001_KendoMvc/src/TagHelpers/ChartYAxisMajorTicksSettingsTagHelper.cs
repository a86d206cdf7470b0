/*
 * Carries the major tick options of a chart Y axis, written as attributes on a major-ticks
 * element, and turns them into a dictionary of client options. When the tag is processed, the
 * helper looks up the enclosing ChartYAxisTagHelper in context.Items and stores itself as that
 * helper's MajorTicks. Serialize later builds a dictionary that holds only the properties that
 * were set.
 */
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The element matches only as a direct child of y-axis-item and is written without an end tag,
    /// so all of its settings come from attributes.
    /// </summary>
    [HtmlTargetElement("major-ticks", ParentTag = "y-axis-item", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartYAxisMajorTicksSettingsTagHelper : TagHelperChildBase
    {
        public ChartYAxisMajorTicksSettingsTagHelper() : base() { }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // If no entry is stored under the ChartYAxisTagHelper type, the helper attaches to no
            // parent and its settings go nowhere.
            if (context.Items.ContainsKey(typeof(ChartYAxisTagHelper)))
            {
                var parentContext = context.Items[typeof(ChartYAxisTagHelper)] as ChartYAxisTagHelper;
                parentContext.MajorTicks = this;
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
        /// Each nullable property is left out when unset instead of being written as null. For
        /// example, size="4" with nothing else yields one entry, "size" mapped to 4.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // A null Color is skipped; for a non-null one, the HasValue extension decides whether
            // it is written.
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
