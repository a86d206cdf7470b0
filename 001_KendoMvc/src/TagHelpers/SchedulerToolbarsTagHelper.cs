using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Represents collection of Kendo Scheduler Tool Bars TagHelpers.
    /// </summary>
    [HtmlTargetElement("toolbar", ParentTag = "kendo-scheduler")]
    [RestrictChildren("scheduler-toolbar-button", "scheduler-toolbar-items", "scheduler-desktop-items", "scheduler-mobile-main-items", "scheduler-mobile-nav-items")]
    [SuppressTagRendering]
    public class SchedulerToolbarsTagHelper : TagHelperCollectionBase<SchedulerToolbarTagHelper>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SchedulerToolbarsTagHelper"/> class.
        /// </summary>
        public SchedulerToolbarsTagHelper() : base(new List<SchedulerToolbarTagHelper>())
        {
        }

        /// <inheritdoc/>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // This list holds only scheduler-toolbar-button entries. Item collections nested here
            // attach themselves to the scheduler, not to this list. AddSelfToParent assigns to the
            // scheduler's Toolbar, so a second toolbar tag replaces the first.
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
                (context.Items[key] as SchedulerTagHelper).Toolbar = this;
            }
        }

        /// <summary>
        /// Gets a reference to the <see cref="SchedulerToolbarTagHelper"/> collection.
        /// </summary>
        public IList<SchedulerToolbarTagHelper> Toolbar => InternalRef;
    }
}
