/*
 * Extends a grid column with a list of value and text pairs read by reflection from bound items,
 * so the column can show each item's text for its value.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// A grid column whose values show as the texts of a list: each item's value field is matched
    /// to the column's field, and its text field shown.
    /// </summary>
    [HtmlTargetElement("foreign-key-column", ParentTag = "columns", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class GridForeignKeyColumnSettingsTagHelper : GridColumnTagHelper
    {
        public IEnumerable Values { get; set; }

        public string ValueField { get; set; }

        public string TextField { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parent = typeof(GridColumnsTagHelper);
            if (context.Items.ContainsKey(parent))
            {
                (context.Items[parent] as GridColumnsTagHelper).Add(this);
            }
        }

        /// <summary>
        /// Declared with new, so it hides rather than overrides the base Serialize: only calls made
        /// through this type add the values list.
        /// </summary>
        internal new Dictionary<string, object> Serialize()
        {
            var settings = base.Serialize();

            // Values, ValueField and TextField must all be set, or the column serializes like a
            // plain one. Each name is looked up as a public property, then as a field, and an
            // unknown name gives null; an item with Id 1 and Name "A" gives {value: 1, text: "A"}.
            if (Values != null && ValueField.HasValue() && TextField.HasValue())
            {
                settings["values"] = Values.Cast<object>()
                    .Select(item => new Dictionary<string, object>
                    {
                        ["value"] = item.GetType().GetProperty(ValueField)?.GetValue(item) ?? item.GetType().GetField(ValueField)?.GetValue(item),
                        ["text"] = item.GetType().GetProperty(TextField)?.GetValue(item) ?? item.GetType().GetField(TextField)?.GetValue(item)
                    })
                    .ToList();
            }

            return settings;
        }
    }
}
