using System.Collections.Generic;

using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.Extensions;
using System;
using Kendo.Mvc.UI;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The wrapper tag helper of the <see cref="ButtonGroupItemTagHelper" />.
    /// </summary>
    [HtmlTargetElement("buttongroup-items", ParentTag = "kendo-buttongroup")]
    [RestrictChildren("item")]
    [SuppressTagRendering]
    public class ButtonGroupItemsTagHelper : TagHelperCollectionBase<ButtonGroupItemTagHelper>
    {
        /// <summary>
        /// Each instance starts with its own new list, so button groups never share an item list.
        /// </summary>
        public ButtonGroupItemsTagHelper() : base(new List<ButtonGroupItemTagHelper>())
        {
               
        }

        /// <summary>
        /// Asynchronously executes the TagHelper with the given context and output.
        /// </summary>
        /// <param name="context">Contains information associated with the current TagHelper.</param>
        /// <param name="output">A stateful HTML element used to generate an HTML tag.</param>
        public override async System.Threading.Tasks.Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Runs only when an enclosing ButtonGroupTagHelper has registered itself in context.Items
        /// under its type. Otherwise the collected items are attached to nothing.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type contextType = typeof(ButtonGroupTagHelper);
            if (context.Items.ContainsKey(contextType))
            {
                (context.Items[contextType] as ButtonGroupTagHelper).Items = this;
            }
        }

        /// <summary>
        /// The collection of Items which is initialized.
        /// </summary>
        public IList<ButtonGroupItemTagHelper> Items { get => InternalRef; }
    }
}
