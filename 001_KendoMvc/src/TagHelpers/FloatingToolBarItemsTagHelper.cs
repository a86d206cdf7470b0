/*
 * Collects the nested item tags of a kendo-floatingtoolbar into a list of ToolBarItemTagHelper and
 * attaches that collection to the enclosing FloatingToolBarTagHelper as its Items. ProcessAsync
 * only passes work to the collection base class.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The FloatingToolBar items TagHelper.
    /// </summary>
    [SuppressTagRendering]
    [RestrictChildren("item")]
    [HtmlTargetElement("floatingtoolbar-items", ParentTag="kendo-floatingtoolbar")]
    public class FloatingToolBarItemsTagHelper : TagHelperCollectionBase<ToolBarItemTagHelper>
    {
        /// <summary>
        /// Creates a new instance of the <see cref="FloatingToolBarItemsTagHelper"/> class.
        /// </summary>
        public FloatingToolBarItemsTagHelper() : base(new List<ToolBarItemTagHelper>()) { }

        /// <inheritdoc />
        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc />
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Finds the enclosing toolbar in context.Items under its Type key. If there is no such
            // entry, the collection is not attached and no error is raised.
            var key = typeof(FloatingToolBarTagHelper);
            if (context.Items.ContainsKey(key))
            {
                ((FloatingToolBarTagHelper)context.Items[key]).Items = this;
            }
        }
    }
}
