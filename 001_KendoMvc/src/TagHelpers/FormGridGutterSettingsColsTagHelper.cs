using System.Collections.Generic;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Razor.TagHelpers;


namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Tag helper for the column settings of the Form grid gutter
    /// </summary>
    [HtmlTargetElement("cols", ParentTag = "gutter")]
    [RestrictChildren("col")]
    [SuppressTagRendering]
    public class FormGridGutterSettingsColsTagHelper : TagHelperCollectionBase<FormGridGutterSettingsColTagHelper>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FormGridGutterSettingsColsTagHelper"/> class.
        /// </summary>
        public FormGridGutterSettingsColsTagHelper() : base(new List<FormGridGutterSettingsColTagHelper>()) { }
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
            var containerType = typeof(FormGridGutterSettingsTagHelper);

            // The gutter is looked up by its type in context.Items. Outside a gutter the cols
            // element is ignored.
            if (context.Items.ContainsKey(containerType))
            {
                var container = context.Items[containerType] as FormGridGutterSettingsTagHelper;

                // This replaces any earlier cols under the same gutter, so only the last cols
                // element is serialized. An empty one adds no cols key to the gutter.
                container.Cols = this;
            }
        }

        /// <summary>
        /// Gets the InternalRef property from TagHelperCollectionBase<FormGridGutterSettingsColTagHelper>.
        /// </summary>
        /// <value>The cols.</value>
        public IList<FormGridGutterSettingsColTagHelper> Cols
        {
            // FormGridGutterSettingsColTagHelper appends each col tag to this list.
            get { return InternalRef; }
        }
    }
}
