/*
 * Carries the four margin sides of a category axis title and serializes them for the title's
 * options. AddSelfToParent sets this instance as Margin on the enclosing
 * ChartCategoryAxisTitleSettingsTagHelper when that parent is in context.Items; otherwise the
 * values are attached to nothing.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("margin", ParentTag = "chart-category-axis-item-title", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartCategoryAxisTitleMarginSettingsTagHelper : TagHelperChildBase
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
                (context.Items[parentTagType] as ChartCategoryAxisTitleSettingsTagHelper).Margin = this;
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
        /// Only sides with a value are written, for example Top = 5 and Left = 10 give { left: 10,
        /// top: 5 }; with no side set the dictionary is empty and the parent title leaves out
        /// "margin" entirely.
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
