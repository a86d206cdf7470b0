using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Razor.TagHelpers;


namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Tag helper for the gutter of the Form resizable layout.
    /// </summary>
    [HtmlTargetElement("gutter", ParentTag = "grid", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("rows", "cols")]
    [SuppressTagRendering]
    public class FormGridGutterSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FormGridGutterSettingsTagHelper"/> class.
        /// </summary>
        public FormGridGutterSettingsTagHelper() { }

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
            var containerType = typeof(FormGridSettingsTagHelper);

            if (context.Items.ContainsKey(containerType))
            {
                var container = context.Items[containerType] as FormGridSettingsTagHelper;

                // This assigns the gutter to the grid found in context.Items. A second gutter
                // under the same grid replaces the first, and outside a grid nothing is recorded.
                container.Gutter = this;
            }
        }

        /// <summary>
        /// Serializes this instance of FormGridGutterSettingsTagHelper.
        /// </summary>
        /// <returns>Dictionary</returns>
        public Dictionary<string, object> Serialize()
        {
            var settings = SerializeSettings();

            // The rows and cols attributes share keys with the nested collections, so a set
            // attribute overwrites the collection written by SerializeSettings. Example: rows="3"
            // together with two row tags yields rows 3.
            if (RowsNumber != null)
            {
                settings["rows"] = RowsNumber;
            }

            if (ColsNumber != null)
            {
                settings["cols"] = ColsNumber;
            }

            return settings;
        }

        /// <summary>
        /// Number of draggable rows.
        /// </summary>
        [HtmlAttributeName("rows")]
        public double? RowsNumber{ get; set; }

        /// <summary>
        /// Number of draggable columns.
        /// </summary>
        [HtmlAttributeName("cols")]
        public double? ColsNumber{ get; set; }


        /// <summary>
        /// Sets the FormGridGutterSettingsRowsTagHelper of the gutter.
        /// </summary>
        /// <value>The rows.</value>
        [HtmlAttributeNotBound]
        public FormGridGutterSettingsRowsTagHelper Rows { get; set; }

        /// <summary>
        /// Sets the FormGridGutterSettingsColsTagHelper of the gutter.
        /// </summary>
        /// <value>The cols.</value>
        [HtmlAttributeNotBound]
        public FormGridGutterSettingsColsTagHelper Cols { get; set; }

        internal Dictionary<string,object> SerializeSettings()
        {
            var settings = new Dictionary<string,object>();

            if (Rows != null)
            {
                // Select is deferred. Each row's Serialize runs when the result is enumerated and
                // again on every later enumeration. The stored value also reflects later changes
                // to the list.
                var array = Rows.Select(i => i.Serialize());

                // Any serializes only the first row. An empty rows element leaves the key out.
                if (array.Any())
                {
                    settings["rows"] = array;
                }
            }

            if (Cols != null)
            {
                var array = Cols.Select(i => i.Serialize());

                // An empty cols element leaves the key out in the same way.
                if (array.Any())
                {
                    settings["cols"] = array;
                }
            }

            return settings;
        }

    }
}
