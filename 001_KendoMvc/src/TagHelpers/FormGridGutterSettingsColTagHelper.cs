using System.Collections.Generic;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Razor.TagHelpers;


namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Tag helper for the gutter settings for a specific column.
    /// </summary>
    [HtmlTargetElement("col", ParentTag = "cols", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class FormGridGutterSettingsColTagHelper : TagHelperCollectionItemBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FormGridGutterSettingsColTagHelper"/> class.
        /// </summary>
        public FormGridGutterSettingsColTagHelper() { }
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
            var containerType = typeof(FormGridGutterSettingsColsTagHelper);

            // Both col helpers match every col under a cols tag. Only the one whose container type
            // is registered in context.Items adds itself, which keeps gutter columns apart from
            // grid columns. Without such a container the col is dropped without error.
            if (context.Items.ContainsKey(containerType))
            {
                var container = context.Items[containerType] as FormGridGutterSettingsColsTagHelper;

                // Entries keep document order, so the nth col becomes the nth serialized column.
                // Repeated col tags each add an entry.
                container.Add(this);
            }
        }

        /// <summary>
        /// Serializes this instance of FormGridGutterSettingsColTagHelper.
        /// </summary>
        /// <returns>Dictionary</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Sets the maximum width for the column in %.
        /// </summary>
        public double? MaxWidth{ get; set; }

        /// <summary>
        /// Sets the minimum width for the column in %.
        /// </summary>
        public double? MinWidth{ get; set; }

        /// <summary>
        /// Sets the desired width of the column in %.
        /// </summary>
        public double? Value{ get; set; }

        /// <summary>
        /// Unset values are left out, so a bare col still yields an empty dictionary that keeps its
        /// position. Example: MaxWidth 60 and Value 40 give maxWidth 60 and value 40.
        /// </summary>
        internal Dictionary<string,object> SerializeSettings()
        {
            var settings = new Dictionary<string,object>();

            if (MaxWidth != null)
            {
                settings["maxWidth"] = MaxWidth;
            }

            if (MinWidth != null)
            {
                settings["minWidth"] = MinWidth;
            }

            if (Value != null)
            {
                settings["value"] = Value;
            }

            return settings;
        }

    }
}
