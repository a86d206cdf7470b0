/*
 * Gathers the options of one category axis and adds itself to the category-axis collection found
 * in the shared context items. Title, Select and Highlight are not bound from attributes; the
 * highlight child tag fills in Highlight. Serialize writes the scalar options under their client
 * names when they are set. It then nests the dictionaries of the child parts, dropping any part
 * that produces no keys. Keys appear in the order of the checks in Serialize.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// One category axis of a chart, inside category-axis. Only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("category-axis-item", ParentTag = "category-axis", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ChartCategoryAxisTagHelper : TagHelperCollectionItemBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Uses Add, not assignment, so each category-axis-item becomes its own entry: two tags
            // give two axes, in the order they are added.
            var parentType = typeof(ChartCategoryAxisTagHelperCollection);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartCategoryAxisTagHelperCollection).Add(this);
            }
        }

        public string Name { get; set; }

        public string Field { get; set; }

        public object[] Categories { get; set; }

        public string Type { get; set; }

        public string BaseUnit { get; set; }

        public bool? Reverse { get; set; }

        public bool? Visible { get; set; }

        [HtmlAttributeNotBound]
        public ChartCategoryAxisTitleSettingsTagHelper Title { get; set; }

        [HtmlAttributeNotBound]
        public ChartCategoryAxisSelectSettingsTagHelper Select { get; set; }

        [HtmlAttributeNotBound]
        public ChartCategoryAxisHighlightSettingsTagHelper Highlight { get; set; }

        /// <summary>
        /// Builds a new dictionary on each call. Strings need HasValue() and nullable values need
        /// HasValue, so Reverse = false is still written as false.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (Name.HasValue())
            {
                result["name"] = Name;
            }

            if (Field.HasValue())
            {
                result["field"] = Field;
            }

            // The array is written as it is whenever it is not null, so an empty array still
            // produces a categories key, unlike the string options.
            if (Categories != null)
            {
                result["categories"] = Categories;
            }

            if (Type.HasValue())
            {
                result["type"] = Type;
            }

            if (BaseUnit.HasValue())
            {
                result["baseUnit"] = BaseUnit;
            }

            if (Reverse.HasValue)
            {
                result["reverse"] = Reverse;
            }

            if (Visible.HasValue)
            {
                result["visible"] = Visible;
            }

            // Each nested part is written only if its own Serialize returns at least one key. For
            // example, a title tag with no attributes adds nothing.
            if (Title != null)
            {
                var titleSettings = Title.Serialize();

                if (titleSettings.Any())
                {
                    result["title"] = titleSettings;
                }
            }

            if (Select != null)
            {
                var selectSettings = Select.Serialize();

                if (selectSettings.Any())
                {
                    result["select"] = selectSettings;
                }
            }

            if (Highlight != null)
            {
                var highlightSettings = Highlight.Serialize();

                if (highlightSettings.Any())
                {
                    result["highlight"] = highlightSettings;
                }
            }

            return result;
        }
    }
}
