/*
 * Collects the buttons of a tree list toolbar into a list and attaches itself as the tree list's
 * Toolbar. The children run before base processing, so each button has added itself by then.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The toolbar of a kendo-treelist: its treelist-toolbar-button children, in order.
    /// </summary>
    [HtmlTargetElement("toolbar", ParentTag = "kendo-treelist")]
    [RestrictChildren("treelist-toolbar-button")]
    [SuppressTagRendering]
    public class TreeListToolbarsTagHelper : TagHelperCollectionBase<TreeListToolbarTagHelper>
    {
        public TreeListToolbarsTagHelper() : base(new List<TreeListToolbarTagHelper>())
        {
        }

        /// <summary>
        /// Exposes the base's InternalRef as an IList of buttons.
        /// </summary>
        [HtmlAttributeNotBound]
        public IList<TreeListToolbarTagHelper> Buttons { get { return InternalRef; } }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Without a tree list helper in the context, the toolbar is not attached; a second
            // toolbar tag replaces the first.
            if (context.Items.TryGetValue(typeof(TreeListTagHelper), out var parent))
            {
                (parent as TreeListTagHelper).Toolbar = this;
            }
        }
    }
}
