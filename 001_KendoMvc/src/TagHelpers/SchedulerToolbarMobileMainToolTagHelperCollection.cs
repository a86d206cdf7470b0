using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Represents collection of Kendo Scheduler Mobile main bar Tool TagHelpers.
    /// </summary>
    [HtmlTargetElement("scheduler-mobile-main-items", ParentTag = "toolbar")]
    [RestrictChildren("scheduler-mobile-main-tool")]
    [SuppressTagRendering]
    public class SchedulerToolbarMobileMainToolTagHelperCollection : TagHelperCollectionBase<SchedulerToolbarCustomToolTagHelper>
    {
        /// <summary>
        /// Gets a reference to the <see cref="SchedulerToolbarCustomToolTagHelper"/> collection.
        /// </summary>
        public IList<SchedulerToolbarCustomToolTagHelper> MobileMainToolbar => InternalRef;

        /// <summary>
        /// Initializes a new instance of the <see cref="SchedulerToolbarMobileMainToolTagHelperCollection"/> class.
        /// </summary>
        public SchedulerToolbarMobileMainToolTagHelperCollection() : base(new List<SchedulerToolbarCustomToolTagHelper>())
        {
        }

        /// <inheritdoc/>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Mobile main-bar tools register by looking up this type in context.Items.
            // AddSelfToParent bypasses the enclosing toolbar and assigns the collection to the
            // scheduler's MobileMainToolbar. A repeated scheduler-mobile-main-items tag replaces
            // the earlier one, and without a scheduler entry nothing is attached.
            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc/>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Find parent
            var key = typeof(SchedulerTagHelper);
            // Add self
            if (context.Items.ContainsKey(key))
            {
                (context.Items[key] as SchedulerTagHelper).MobileMainToolbar = this;
            }
        }
    }
}
