using System.Collections.Generic;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Razor.TagHelpers;


namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Tag helper for the colSpan settings of the Form Item
    /// </summary>
    [HtmlTargetElement("col-span", ParentTag = "col-spans", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class FormItemColSpanTagHelper : TagHelperCollectionItemBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FormItemColSpanTagHelper"/> class.
        /// </summary>
        public FormItemColSpanTagHelper() { }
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
            var containerType = typeof(FormItemColSpansTagHelper);

            // A col-span is collected only when FormItemColSpansTagHelper is registered in
            // context.Items. Otherwise the tag is dropped without error.
            if (context.Items.ContainsKey(containerType))
            {
                var container = context.Items[containerType] as FormItemColSpansTagHelper;

                // Entries keep document order and repeated tags each add one, so a col-span's
                // position is its index in the serialized list.
                container.Add(this);
            }
        }

        /// <summary>
        /// Serializes this instance of FormItemColSpanTagHelper.
        /// </summary>
        /// <returns>Dictionary</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Sets the maximum span count of the Item.
        /// </summary>
        public double? MaxWidth{ get; set; }

        /// <summary>
        /// Sets the minimum span count of the Item.
        /// </summary>
        public double? MinWidth{ get; set; }

        /// <summary>
        /// Sets the number of columns the Form Item spans.
        /// </summary>
        public double? Value{ get; set; }

        /// <summary>
        /// MaxWidth and MinWidth hold span counts, not widths, yet they are written under the
        /// maxWidth and minWidth keys. Unset values are skipped, so a bare col-span yields an empty
        /// dictionary. Example: Value 2 and MaxWidth 3 give value 2 and maxWidth 3.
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
