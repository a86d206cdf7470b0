/*
 * Holds the item tags of a drop-down button and attaches itself to the button as its Items. The
 * constructor gives the base a new empty list, each item child adds itself to this instance, and
 * Items returns the base's InternalRef.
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
    /// The items of a DropDownButton tag.
    /// </summary>
    [HtmlTargetElement("dropdownbutton-items", ParentTag = "kendo-dropdownbutton")]
    [RestrictChildren("item")]
    [SuppressTagRendering]
    public class DropDownButtonItemsTagHelper : TagHelperCollectionBase<DropDownButtonItemTagHelper>
    {
        public DropDownButtonItemsTagHelper() : base(new List<DropDownButtonItemTagHelper>())
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(DropDownButtonTagHelper);

            // The button's Items is replaced, not merged, so a second items tag under the same
            // button replaces the first. Without a button in context.Items, nothing is attached.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as DropDownButtonTagHelper).Items = this;
            }
        }

        public IList<DropDownButtonItemTagHelper> Items { get => InternalRef; }
    }
}
