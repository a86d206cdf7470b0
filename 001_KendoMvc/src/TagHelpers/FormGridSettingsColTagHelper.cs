using System.Collections.Generic;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Razor.TagHelpers;


namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Tag helper for the column settings of the Form grid
    /// </summary>
    [HtmlTargetElement("col", ParentTag = "cols", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class FormGridSettingsColTagHelper : TagHelperCollectionItemBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FormGridSettingsColTagHelper"/> class.
        /// </summary>
        public FormGridSettingsColTagHelper() { }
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
            var containerType = typeof(FormGridSettingsColsTagHelper);

            // This helper shares the col tag with FormGridGutterSettingsColTagHelper, and both
            // run. The type lookup in context.Items adds the col only to a grid's cols list and
            // ignores it elsewhere.
            if (context.Items.ContainsKey(containerType))
            {
                var container = context.Items[containerType] as FormGridSettingsColsTagHelper;

                // Document order decides column position. Each col tag adds one entry, even a
                // repeated one.
                container.Add(this);
            }
        }

        /// <summary>
        /// Serializes this instance of FormGridSettingsColTagHelper.
        /// </summary>
        /// <returns>Dictionary</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Sets the max-width of the column.
        /// </summary>
        public double? MaxWidth{ get; set; }

        /// <summary>
        /// Sets the min-width of the column.
        /// </summary>
        public double? MinWidth{ get; set; }

        /// <summary>
        /// Sets the width of the column.
        /// </summary>
        public double? Value{ get; set; }

        /// <summary>
        /// Unset values are omitted, so an empty col produces an empty dictionary that keeps its
        /// slot. Example: MinWidth 100 and Value 200 give minWidth 100 and value 200.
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
