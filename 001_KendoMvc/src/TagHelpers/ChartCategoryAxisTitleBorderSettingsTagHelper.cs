/*
 * Carries the border color, dash type and width of a category axis title and serializes them for
 * the title's options. AddSelfToParent sets this instance as Border on the enclosing
 * ChartCategoryAxisTitleSettingsTagHelper, whose SerializeSettings nests the result under "border"
 * only when it is not empty.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;

using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("border", ParentTag = "chart-category-axis-item-title", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartCategoryAxisTitleBorderSettingsTagHelper : TagHelperChildBase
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
                (context.Items[parentTagType] as ChartCategoryAxisTitleSettingsTagHelper).Border = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Color { get; set; }

        public DashType? DashType { get; set; }

        public double? Width { get; set; }

        /// <summary>
        /// Each key appears only when its property is set, so a border tag with no attributes
        /// yields an empty dictionary; a null Color is skipped and a non-null one is kept only when
        /// HasValue returns true.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Color?.HasValue() == true)
            {
                result["color"] = Color;
            }

            if (DashType.HasValue)
            {
                // The enum goes through the Serialize extension instead of being stored as the
                // enum value.
                result["dashType"] = DashType.Serialize();
            }

            if (Width.HasValue)
            {
                result["width"] = Width;
            }
            return result;
        }
    }
}
