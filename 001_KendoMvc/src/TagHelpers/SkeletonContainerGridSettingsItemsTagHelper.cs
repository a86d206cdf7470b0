/*
 * Collects the item child tags of a skeleton container grid into a list and registers that
 * collection as the Items of the enclosing grid settings helper, which serializes each entry.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("items", ParentTag="grid")]
    [RestrictChildren("item")]
    [SuppressTagRendering]
    public class SkeletonContainerGridSettingsItemsTagHelper : TagHelperCollectionBase<SkeletonContainerGridSettingsItemTagHelper>
    {
        public SkeletonContainerGridSettingsItemsTagHelper()
            : base(new List<SkeletonContainerGridSettingsItemTagHelper>())
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(SkeletonContainerGridSettingsTagHelper);
            // Without a grid helper stored under its type key in the context items, the collection
            // is not attached and none of its items are serialized.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as SkeletonContainerGridSettingsTagHelper).Items = this;
            }
        }

        /// <summary>
        /// The collection of items of the SkeletonContainer.
        /// </summary>
        public IList<SkeletonContainerGridSettingsItemTagHelper> Items {
            get
            {
                return InternalRef;
            }
        }
    }
}
