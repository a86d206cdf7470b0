/*
 * Gathers the item children of a kendo-toolbar element into a list and attaches that collection to
 * the enclosing toolbar tag helper, rendering no markup of its own.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("toolbar-items", ParentTag = "kendo-toolbar")]
    [RestrictChildren("item")]
    [SuppressTagRendering]
    public class ToolBarItemsTagHelper : TagHelperCollectionBase<ToolBarItemTagHelper>
    {
        public ToolBarItemsTagHelper()
            : base(new List<ToolBarItemTagHelper>())
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentTagNameType = typeof(ToolBarTagHelper);
            // The parent toolbar is looked up by its type in the shared context items; if no entry
            // exists, the collection is simply not attached and no error is raised.
            if (context.Items.ContainsKey(parentTagNameType))
            {
                    (context.Items[parentTagNameType] as ToolBarTagHelper).Items = this;
            }
        }


        public IList<ToolBarItemTagHelper> Items
        {
            get
            {
                return InternalRef;
            }
        }
    }
}
