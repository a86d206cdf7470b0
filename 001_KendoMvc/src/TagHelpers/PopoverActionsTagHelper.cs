/*
 * Holds the action tags of a popover and hands itself to the popover as its Actions. Each action
 * tag calls Add on this collection while it runs. The popover enumerates the collection when it
 * serializes its settings. Items exposes the base collection's internal list.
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
    /// The action buttons of a Popover tag.
    /// </summary>
    [HtmlTargetElement("actions", ParentTag = "kendo-popover")]
    [RestrictChildren("action")]
    [SuppressTagRendering]
    public class PopoverActionsTagHelper : TagHelperCollectionBase<PopoverActionTagHelper>
    {
        /// <summary>
        /// Starts from an empty list, which the action tags fill in the order they appear.
        /// </summary>
        public PopoverActionsTagHelper() : base(new List<PopoverActionTagHelper>())
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(PopoverTagHelper);

            // Without an enclosing kendo-popover in the context items, the actions are not
            // attached and no actions setting is written.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as PopoverTagHelper).Actions = this;
            }
        }

        public IList<PopoverActionTagHelper> Items { get => InternalRef; }
    }
}
