/*
 * Holds the scheduler's resource tag helpers in a list handed to the collection base, and
 * registers itself on the SchedulerTagHelper as Resources. Each resource child adds itself to this
 * collection. The scheduler then enumerates the collection and serializes every entry.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The resources of the scheduler, one resource child each.
    /// </summary>
    [HtmlTargetElement("resources", ParentTag = "kendo-scheduler")]
    [RestrictChildren("resource")]
    [SuppressTagRendering]
    public class SchedulerResourcesTagHelper : TagHelperCollectionBase<SchedulerResourceTagHelper>
    {
        /// <summary>
        /// A fresh list per instance keeps the resources of one scheduler tag separate from those
        /// of another.
        /// </summary>
        public SchedulerResourcesTagHelper()
            : base(new List<SchedulerResourceTagHelper>())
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
                (context.Items[parentType] as SchedulerTagHelper).Resources = this;
            }
        }
    }
}
