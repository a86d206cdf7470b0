using System.Collections.Generic;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// A field the filter offers (&lt;filter-field name="Age" type="number" /&gt;), added to the
    /// enclosing filter's fields in document order.
    /// </summary>
    [HtmlTargetElement("filter-field", ParentTag = "kendo-filter", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class FilterFieldTagHelper : TagHelperCollectionItemBase
    {
        public string Name { get; set; }

        /// <summary>
        /// "string", "number", "date" or "boolean".
        /// </summary>
        public string Type { get; set; }

        public string Label { get; set; }

        public object DefaultValue { get; set; }

        /// <summary>
        /// The client function that renders the field's editor.
        /// </summary>
        public string EditorTemplateHandler { get; set; }

        public string PreviewFormat { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var type = typeof(FilterTagHelper);

            if (context.Items.ContainsKey(type))
            {
                (context.Items[type] as FilterTagHelper).Fields.Add(this);
            }
        }

        /// <summary>
        /// Written as the HTML helper's fields are.
        /// </summary>
        public IDictionary<string, object> Serialize()
        {
            return new FilterField<object>
            {
                Name = Name,
                Type = Type,
                Label = Label,
                DefaultValue = DefaultValue,
                EditorTemplateHandler = EditorTemplateHandler,
                PreviewFormat = PreviewFormat
            }.ToJson();
        }
    }
}
