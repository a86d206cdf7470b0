using System.Collections.Generic;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Razor.TagHelpers;


namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Tag helper for the row settings of the Form grid gutter
    /// </summary>
    [HtmlTargetElement("rows", ParentTag = "gutter")]
    [RestrictChildren("row")]
    [SuppressTagRendering]
    public class FormGridGutterSettingsRowsTagHelper : TagHelperCollectionBase<FormGridGutterSettingsRowTagHelper>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FormGridGutterSettingsRowsTagHelper"/> class.
        /// </summary>
        public FormGridGutterSettingsRowsTagHelper() : base(new List<FormGridGutterSettingsRowTagHelper>()) { }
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

            // The gutter is looked up by its type in context.Items. Outside a gutter the rows
            // element is ignored.
            if (context.Items.ContainsKey(containerType))
            {
                var container = context.Items[containerType] as FormGridGutterSettingsTagHelper;

                // This replaces any earlier rows under the same gutter, so only the last rows
                // element is serialized. An empty one adds no rows key to the gutter.
                container.Rows = this;
            }
        }

        /// <summary>
        /// Gets the InternalRef property from TagHelperCollectionBase<FormGridGutterSettingsRowTagHelper>.
        /// </summary>
        /// <value>The rows.</value>
        public IList<FormGridGutterSettingsRowTagHelper> Rows
        {
            // FormGridGutterSettingsRowTagHelper appends each row tag to this list.
            get { return InternalRef; }
        }
    }
}
