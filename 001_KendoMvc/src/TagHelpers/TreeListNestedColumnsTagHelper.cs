/*
 * Holds a column's child columns, so tree list columns can nest inside a column to any depth.
 */
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("columns", ParentTag = "treelist-column")]
    [RestrictChildren("treelist-column")]
    [SuppressTagRendering]
    public class TreeListNestedColumnsTagHelper : TreeListColumnsTagHelper
    {
        private TreeListNestedColumnsTagHelper PreviousInstance { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            AddSelfToParent(context);

            var tagHelperType = GetType();
            if (context.Items.ContainsKey(tagHelperType))
            {
                PreviousInstance = context.Items[tagHelperType] as TreeListNestedColumnsTagHelper;
            }

            // While child content runs, this instance is the one stored under its type, so tags
            // inside find it. Afterwards the previously stored instance is put back, or this one
            // stays if there was none.
            context.Items[tagHelperType] = this;

            await output.GetChildContentAsync();

            context.Items[tagHelperType] = PreviousInstance ?? this;
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(TreeListColumnTagHelper);
            (context.Items[parentType] as TreeListColumnTagHelper).Columns = this;
        }
    }
}
