/*
 * Collects the item tags of a floating action button. Each item adds itself to the list created in
 * the constructor, and when this collection registers with its parent, it becomes that button's
 * Items, which the button serializes item by item.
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
    /// The items of a FloatingActionButton tag.
    /// </summary>
    [HtmlTargetElement("floatingactionbutton-items", ParentTag = "kendo-floatingactionbutton")]
    [RestrictChildren("floatingactionbutton-item")]
    [SuppressTagRendering]
    public class FloatingActionButtonItemsTagHelper : TagHelperCollectionBase<FloatingActionButtonItemTagHelper>
    {
        /// <summary>
        /// Starts with an empty list that the items add themselves to.
        /// </summary>
        public FloatingActionButtonItemsTagHelper() : base(new List<FloatingActionButtonItemTagHelper>())
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(FloatingActionButtonTagHelper);

            // With no floating action button in context.Items, the collection is not attached to
            // anything and its items are not serialized.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as FloatingActionButtonTagHelper).Items = this;
            }
        }

        public IList<FloatingActionButtonItemTagHelper> Items { get => InternalRef; }
    }
}
