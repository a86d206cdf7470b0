/*
 * Carries the four padding sides of a category axis title and serializes them for the title's
 * options. AddSelfToParent registers this instance as Padding on the
 * ChartCategoryAxisTitleSettingsTagHelper stored in context.Items, and that parent nests the
 * result under "padding".
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("padding", ParentTag = "chart-category-axis-item-title", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartCategoryAxisTitlePaddingSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentTagType = typeof(ChartCategoryAxisTitleSettingsTagHelper);

            if (context.Items.ContainsKey(parentTagType))
            {
                (context.Items[parentTagType] as ChartCategoryAxisTitleSettingsTagHelper).Padding = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public double? Bottom { get; set; }

        public double? Left { get; set; }

        public double? Right { get; set; }

        public double? Top { get; set; }

        /// <summary>
        /// An unset side is omitted rather than written as zero, so Bottom = 0 gives { bottom: 0 }
        /// while no attributes at all give an empty dictionary, which the parent title then drops.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Bottom.HasValue)
            {
                result["bottom"] = Bottom;
            }

            if (Left.HasValue)
            {
                result["left"] = Left;
            }

            if (Right.HasValue)
            {
                result["right"] = Right;
            }

            if (Top.HasValue)
            {
                result["top"] = Top;
            }
            return result;
        }
    }
}
