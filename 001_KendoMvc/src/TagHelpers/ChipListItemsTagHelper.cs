/*
 * Gathers the item chips of a kendo-chiplist into a list and hands itself to the ChipListTagHelper
 * found in the context items. That tag's Items property then exposes the chips for serialization.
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
    /// The chips of a ChipList tag.
    /// </summary>
    [HtmlTargetElement("chiplist-items", ParentTag = "kendo-chiplist")]
    [RestrictChildren("item")]
    [SuppressTagRendering]
    public class ChipListItemsTagHelper : TagHelperCollectionBase<ChipListItemTagHelper>
    {
        /// <summary>
        /// Starts from an empty list; each item tag appends itself through Add.
        /// </summary>
        public ChipListItemsTagHelper() : base(new List<ChipListItemTagHelper>())
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ChipListTagHelper);

            // Without a ChipList in the context, the collection stays unattached and its chips are
            // dropped.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChipListTagHelper).Items = this;
            }
        }

        public IList<ChipListItemTagHelper> Items { get => InternalRef; }
    }
}
