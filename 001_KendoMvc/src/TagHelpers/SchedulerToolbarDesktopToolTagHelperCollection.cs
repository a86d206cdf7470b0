using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Represents collection of Kendo Scheduler Desktop Tool Bar TagHelpers.
    /// </summary>
    [HtmlTargetElement("scheduler-desktop-items", ParentTag = "toolbar")]
    [RestrictChildren("scheduler-desktop-tool")]
    [SuppressTagRendering]
    public class SchedulerToolbarDesktopToolTagHelperCollection : TagHelperCollectionBase<SchedulerToolbarCustomToolTagHelper>
    {
        /// <summary>
        /// Gets a reference to the <see cref="SchedulerToolbarCustomToolTagHelper"/> collection.
        /// </summary>
        public IList<SchedulerToolbarCustomToolTagHelper> DesktopToolbarTools => InternalRef;

        /// <summary>
        /// Initializes a new instance of the <see cref="SchedulerToolbarDesktopToolTagHelperCollection"/> class.
        /// </summary>
        public SchedulerToolbarDesktopToolTagHelperCollection() : base(new List<SchedulerToolbarCustomToolTagHelper>())
        {
        }

        /// <inheritdoc/>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Desktop tools inside this tag register by looking up this type in context.Items.
            // AddSelfToParent skips the enclosing toolbar and assigns the collection to the
            // scheduler's DesktopToolbarTools. A later scheduler-desktop-items tag replaces an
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
                (context.Items[key] as SchedulerTagHelper).DesktopToolbarTools = this;
            }
        }
    }
}
