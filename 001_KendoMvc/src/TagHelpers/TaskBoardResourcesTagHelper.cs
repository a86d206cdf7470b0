using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The TagHelper used to configure the <see cref="TaskBoardTagHelper"/> Resources.
    /// </summary>
    [HtmlTargetElement("taskboard-resources", ParentTag = "kendo-taskboard")]
    [RestrictChildren("resource")]
    [SuppressTagRendering]
    public class TaskBoardResourcesTagHelper : TagHelperCollectionBase<TaskBoardResourceTagHelper>
    {
        /// <summary>
        /// Creates a new TaskBoard resources tag helper instance.
        /// </summary>
        public TaskBoardResourcesTagHelper()
            : base(new List<TaskBoardResourceTagHelper>())
        {
        }

        /// <summary>
        /// Processes the task boared reosurces tag.
        /// </summary>
        /// <param name="context">The current view context.</param>
        /// <param name="output">The generated HTML output.</param>
        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc />
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Attaches only when an enclosing board has stored itself in context.Items under its
            // type; otherwise the tag is dropped without error.
            var key = typeof(TaskBoardTagHelper);
            if (context.Items.ContainsKey(key))
            {
                var taskBoardTagHelper = context.Items[key] as TaskBoardTagHelper;
                // Assigning replaces any earlier collection, so with two resources tags inside one
                // board only the last is kept.
                taskBoardTagHelper.Resources = this;
            }
        }

        /// <summary>
        /// Gets the resources.
        /// </summary>
        public IList<TaskBoardResourceTagHelper> Resources
        {
            get
            {
                // Returns the base's InternalRef itself rather than a copy.
                return this.InternalRef;
            }
        }
    }
}
