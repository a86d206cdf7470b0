/*
 * Collects the item tags of a split button in a list passed to the base, and assigns itself as the
 * Items of the SplitButtonTagHelper found in context.Items.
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
    /// The items of a SplitButton tag.
    /// </summary>
    [HtmlTargetElement("splitbutton-items", ParentTag = "kendo-splitbutton")]
    [RestrictChildren("item")]
    [SuppressTagRendering]
    public class SplitButtonItemsTagHelper : TagHelperCollectionBase<SplitButtonItemTagHelper>
    {
        /// <summary>
        /// Each instance starts with its own empty list.
        /// </summary>
        public SplitButtonItemsTagHelper() : base(new List<SplitButtonItemTagHelper>())
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(SplitButtonTagHelper);

            // Without a split button parent the collection is not attached anywhere. A second
            // items tag replaces the first.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as SplitButtonTagHelper).Items = this;
            }
        }

        /// <summary>
        /// Exposes the base's InternalRef as an IList.
        /// </summary>
        public IList<SplitButtonItemTagHelper> Items { get => InternalRef; }
    }
}
