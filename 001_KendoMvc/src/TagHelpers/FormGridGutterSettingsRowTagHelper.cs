using System.Collections.Generic;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Razor.TagHelpers;


namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Tag helper for the gutter settings for a specific row.
    /// </summary>
    [HtmlTargetElement("row", ParentTag = "rows", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class FormGridGutterSettingsRowTagHelper : TagHelperCollectionItemBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FormGridGutterSettingsRowTagHelper"/> class.
        /// </summary>
        public FormGridGutterSettingsRowTagHelper() { }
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
            var containerType = typeof(FormGridGutterSettingsRowsTagHelper);

            // A row is collected only when FormGridGutterSettingsRowsTagHelper is registered in
            // context.Items. Otherwise it is dropped without error.
            if (context.Items.ContainsKey(containerType))
            {
                var container = context.Items[containerType] as FormGridGutterSettingsRowsTagHelper;

                // Rows keep document order, so the nth row tag becomes the nth serialized row.
                // Duplicates each add an entry.
                container.Add(this);
            }
        }

        /// <summary>
        /// Serializes this instance of FormGridGutterSettingsRowTagHelper.
        /// </summary>
        /// <returns>Dictionary</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Sets the maximum size for the row in %.
        /// </summary>
        public double? MaxWidth{ get; set; }

        /// <summary>
        /// Sets the minimum size for the row in %.
        /// </summary>
        public double? MinWidth{ get; set; }

        /// <summary>
        /// Sets the size of the row in %.
        /// </summary>
        public double? Value{ get; set; }

        /// <summary>
        /// Row limits are written under the maxWidth and minWidth keys, matching the property
        /// names. Unset values are left out, so a bare row yields an empty dictionary that still
        /// holds its position. Example: MinWidth 10 and Value 25 give minWidth 10 and value 25.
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
