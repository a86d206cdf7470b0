using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Represents collection of Kendo Scheduler Custom Tool Bar TagHelpers.
    /// </summary>
    [HtmlTargetElement("scheduler-toolbar-items", ParentTag = "toolbar")]
    [RestrictChildren("scheduler-tool")]
    [SuppressTagRendering]
    public class SchedulerToolbarCustomToolTagHelperCollection : TagHelperCollectionBase<SchedulerToolbarCustomToolTagHelper>
    {
        /// <summary>
        /// Gets a reference to the <see cref="SchedulerToolbarCustomToolTagHelper"/> collection.
        /// </summary>
        public IList<SchedulerToolbarCustomToolTagHelper> CustomToolbar => InternalRef;

        /// <summary>
        /// Initializes a new instance of the <see cref="SchedulerToolbarCustomToolTagHelperCollection"/> class.
        /// </summary>
        public SchedulerToolbarCustomToolTagHelperCollection() : base(new List<SchedulerToolbarCustomToolTagHelper>())
        {
        }

        /// <inheritdoc/>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Tools inside this tag register by looking up this type in context.Items.
            // AddSelfToParent skips the enclosing toolbar and assigns the collection to the
            // scheduler's CustomToolbar. A second scheduler-toolbar-items tag therefore replaces
            // the first, and without a scheduler entry the collection is not attached.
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
                (context.Items[key] as SchedulerTagHelper).CustomToolbar = this;
            }
        }
    }
}
