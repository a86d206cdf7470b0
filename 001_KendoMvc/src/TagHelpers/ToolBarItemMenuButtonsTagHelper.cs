/*
 * Collects toolbar-button child tags into a list and hands itself to the enclosing toolbar item as
 * that item's MenuButtons. The item then serializes each button in the order they were added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The menu buttons of a split or drop-down toolbar item tag.
    /// </summary>
    [HtmlTargetElement("menu-buttons", ParentTag = "item")]
    [RestrictChildren("toolbar-button")]
    [SuppressTagRendering]
    public class ToolBarItemMenuButtonsTagHelper : TagHelperCollectionBase<ToolBarItemMenuButtonTagHelper>
    {
        /// <summary>
        /// The list passed to the base class starts empty and is filled by each child tag's
        /// AddSelfToParent.
        /// </summary>
        public ToolBarItemMenuButtonsTagHelper() : base(new List<ToolBarItemMenuButtonTagHelper>())
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ToolBarItemTagHelper);

            // Registers itself only when a toolbar item tag is found in context.Items. A second
            // menu-buttons tag in the same item replaces the first.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ToolBarItemTagHelper).MenuButtons = this;
            }
        }

        /// <summary>
        /// Exposes the same list that the children were added to, not a copy.
        /// </summary>
        public IList<ToolBarItemMenuButtonTagHelper> Items { get => InternalRef; }
    }
}
