/*
 * Holds the optional column and row sizes of a gap tag inside a skeleton container grid, then
 * hands itself to the enclosing grid settings helper, which reads it back through Serialize while
 * building its own settings.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("gap", ParentTag="grid", TagStructure=TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class SkeletonContainerGridGapSettingsTagHelper : TagHelperChildBase
    {
        public SkeletonContainerGridGapSettingsTagHelper()
            : base()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(SkeletonContainerGridSettingsTagHelper);
            // The parent is looked up under its own type key in the shared context items; if no
            // grid helper is stored there, this gap is not attached and its values never reach the
            // output.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as SkeletonContainerGridSettingsTagHelper).Gap = this;
            }
        }

        /// <summary>
        /// Sets the size (number of columns) of the skeleton container gap.
        /// </summary>
        public double? Columns { get; set; }
        /// <summary>
        /// Sets the size (number of rows) of the skeleton container gap.
        /// </summary>
        public double? Rows { get; set; }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            // Only properties that were set become entries, so with neither Columns nor Rows set
            // the result is empty and the grid leaves out its gap key.
            var result = new Dictionary<string, object>();

            if (Columns.HasValue)
            {
                result["columns"] = Columns;
            }
            if (Rows.HasValue)
            {
                result["rows"] = Rows;
            }

            return result;
        }
    }
}
