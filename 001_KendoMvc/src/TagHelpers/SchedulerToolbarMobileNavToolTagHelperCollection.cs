using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Represents collection of Kendo Scheduler Mobile nav bar Tool TagHelpers.
    /// </summary>
    [HtmlTargetElement("scheduler-mobile-nav-items", ParentTag = "toolbar")]
    [RestrictChildren("scheduler-mobile-nav-tool")]
    [SuppressTagRendering]
    public class SchedulerToolbarMobileNavToolTagHelperCollection : TagHelperCollectionBase<SchedulerToolbarCustomToolTagHelper>
    {
        /// <summary>
        /// Gets a reference to the <see cref="SchedulerToolbarCustomToolTagHelper"/> collection.
        /// </summary>
        public IList<SchedulerToolbarCustomToolTagHelper> MobileNavToolbar => InternalRef;

        /// <summary>
        /// Initializes a new instance of the <see cref="SchedulerToolbarMobileNavToolTagHelperCollection"/> class.
        /// </summary>
        public SchedulerToolbarMobileNavToolTagHelperCollection() : base(new List<SchedulerToolbarCustomToolTagHelper>())
        {
        }

        /// <inheritdoc/>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Mobile navigation-bar tools register by looking up this type in context.Items.
            // AddSelfToParent bypasses the enclosing toolbar and assigns the collection to the
            // scheduler's MobileNavToolbar. A repeated scheduler-mobile-nav-items tag replaces the
            // earlier one, and without a scheduler entry nothing is attached.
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
                (context.Items[key] as SchedulerTagHelper).MobileNavToolbar = this;
            }
        }
    }
}
