/*
 * Holds the scheduler's view tag helpers in a list handed to the collection base, and registers
 * itself on the SchedulerTagHelper as Views. Each view child adds itself here. The scheduler then
 * serializes every entry into its "views" setting.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The views of the scheduler, one view child each.
    /// </summary>
    [HtmlTargetElement("views", ParentTag = "kendo-scheduler")]
    [RestrictChildren("view")]
    [SuppressTagRendering]
    public class SchedulerViewsTagHelper : TagHelperCollectionBase<SchedulerViewTagHelper>
    {
        /// <summary>
        /// Each views tag gets its own list, so views of one scheduler never mix with those of
        /// another.
        /// </summary>
        public SchedulerViewsTagHelper()
            : base(new List<SchedulerViewTagHelper>())
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(SchedulerTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as SchedulerTagHelper).Views = this;
            }
        }
    }
}
