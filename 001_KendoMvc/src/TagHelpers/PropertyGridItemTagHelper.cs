using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.SharedSettings.Interfaces;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// An item of a kendo-propertygrid; a child editor tag (e.g. signature-editor) hands it its
    /// widget name and options.
    /// </summary>
    [HtmlTargetElement("property-grid-item", ParentTag = "items", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class PropertyGridItemTagHelper : TagHelperCollectionItemBase, IEditorContainer
    {
        public string Field { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public bool? Editable { get; set; }

        /// <summary>
        /// The editor's client widget name, or the name of a client function creating the editor.
        /// </summary>
        public string Editor { get; set; }

        [HtmlAttributeNotBound]
        public IDictionary<string, object> EditorOptions { get; set; }

        [HtmlAttributeNotBound]
        public PropertyGridNestedItemsTagHelper Items { get; set; }

        public string FieldType { get; set; }

        public string Format { get; set; }

        public string Group { get; set; }

        public string Template { get; set; }

        /// <summary>
        /// The id of the script element whose HTML is the template.
        /// </summary>
        public string TemplateId { get; set; }

        /// <summary>
        /// Joins the nearest items tag: a nested one when the item sits inside another item.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            if (context.Items.TryGetValue(typeof(PropertyGridNestedItemsTagHelper), out var nested))
            {
                (nested as PropertyGridNestedItemsTagHelper).Add(this);
            }
            else if (context.Items.TryGetValue(typeof(PropertyGridItemsTagHelper), out var items))
            {
                (items as PropertyGridItemsTagHelper).Add(this);
            }
        }

        internal Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();
            var values = new Dictionary<string, string>
            {
                ["description"] = Description,
                ["editor"] = Editor,
                ["field"] = Field,
                ["fieldType"] = FieldType,
                ["format"] = Format,
                ["group"] = Group,
                ["title"] = Title
            };

            foreach (var value in values)
            {
                if (value.Value.HasValue())
                {
                    settings[value.Key] = value.Value;
                }
            }

            if (Editable.HasValue)
            {
                settings["editable"] = Editable;
            }

            if (TemplateId.HasValue())
            {
                settings["template"] = CreateHandler(string.Format("kendo.template(jQuery('{0}{1}').html())", IdPrefix, TemplateId));
            }
            else if (Template.HasValue())
            {
                settings["template"] = Template;
            }

            if (EditorOptions != null)
            {
                settings["editorOptions"] = EditorOptions;
            }

            if (Items != null && Items.Any())
            {
                settings["items"] = Items.Select(item => item.Serialize()).ToList();
            }

            return settings;
        }
    }
}
