/*
 * Holds the item tags of a bottomnavigation-items tag and attaches itself to the enclosing
 * BottomNavigation tag, which serializes the items.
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
    /// The items of a BottomNavigation tag.
    /// </summary>
    [HtmlTargetElement("bottomnavigation-items", ParentTag = "kendo-bottomnavigation")]
    [RestrictChildren("bottomnavigation-item")]
    [SuppressTagRendering]
    public class BottomNavigationItemsTagHelper : TagHelperCollectionBase<BottomNavigationItemTagHelper>
    {
        /// <summary>
        /// Starts with an empty list handed to the base collection.
        /// </summary>
        public BottomNavigationItemsTagHelper() : base(new List<BottomNavigationItemTagHelper>())
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(BottomNavigationTagHelper);

            // The parent is looked up with its type as the key; without it, the collection is not
            // attached and its items reach no widget.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as BottomNavigationTagHelper).Items = this;
            }
        }

        public IList<BottomNavigationItemTagHelper> Items { get => InternalRef; }
    }
}
