/*
 * Collects the item helpers of a segmented control and attaches itself as the control's Items.
 * Each item adds itself to this collection, and the control reads the collection when it
 * serializes.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("items", ParentTag = "kendo-segmentedcontrol")]
    [RestrictChildren("item")]
    [SuppressTagRendering]
    public class SegmentedControlItemsTagHelper : TagHelperCollectionBase<SegmentedControlItemTagHelper>
    {
        /// <summary>
        /// Starts from an empty list, so a control with an items element but no item children has
        /// an empty collection rather than none.
        /// </summary>
        public SegmentedControlItemsTagHelper() : base(new List<SegmentedControlItemTagHelper>())
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(SegmentedControlTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as SegmentedControlTagHelper).Items = this;
            }
        }

        public IList<SegmentedControlItemTagHelper> Items
        {
            get
            {
                return InternalRef;
            }
        }
    }
}
