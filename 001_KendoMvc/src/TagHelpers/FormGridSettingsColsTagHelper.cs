using System.Collections.Generic;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Razor.TagHelpers;


namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Tag helper for the column settings of the Form grid
    /// </summary>
    [HtmlTargetElement("cols", ParentTag = "grid")]
    [RestrictChildren("col")]
    [SuppressTagRendering]
    public class FormGridSettingsColsTagHelper : TagHelperCollectionBase<FormGridSettingsColTagHelper>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FormGridSettingsColsTagHelper"/> class.
        /// </summary>
        public FormGridSettingsColsTagHelper() : base(new List<FormGridSettingsColTagHelper>()) { }
        /// <summary>
        /// Processes the element.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="output">The output.</param>
        /// <returns>Task</returns>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Adds this instance to the parent.
        /// </summary>
        /// <param name="context">The context.</param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Only this helper runs for cols directly under grid. A cols under gutter goes to
            // FormGridGutterSettingsColsTagHelper instead.
            var containerType = typeof(FormGridSettingsTagHelper);

            if (context.Items.ContainsKey(containerType))
            {
                var container = context.Items[containerType] as FormGridSettingsTagHelper;

                // This replaces any earlier cols under the same grid, so only the last one counts.
                // Without a grid in context.Items nothing is recorded.
                container.Cols = this;
            }
        }

        /// <summary>
        /// Gets the InternalRef property from TagHelperCollectionBase<FormGridSettingsColTagHelper>.
        /// </summary>
        /// <value>The cols.</value>
        public IList<FormGridSettingsColTagHelper> Cols
        {
            // FormGridSettingsColTagHelper appends each col tag here.
            get { return InternalRef; }
        }
    }
}
