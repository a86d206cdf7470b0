namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// An item of the property grid: a field of the model with its title, editor and nested items. Each option is written only when it is set.
    /// </summary>
    public class PropertyGridItem : JsonObject
    {
        public PropertyGridItem()
        {
            Items = new List<PropertyGridItem>();
        }

        public string Title { get; set; }

        public List<PropertyGridItem> Items { get; private set; }

        /// <summary>
        /// The editor widget the item's editor builder configured; its options go out as the
        /// item's editor options.
        /// </summary>
        public WidgetBase EditorComponent { get; set; }

        public string Description { get; set; }

        public bool? Editable { get; set; }

        public string Editor { get; set; }

        public string Field { get; set; }

        public string FieldType { get; set; }

        public string Format { get; set; }

        public string Group { get; set; }

        public string Template { get; set; }

        public string TemplateId { get; set; }

        public string TemplateHandler { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Description.HasValue())
            {
                json["description"] = Description;
            }

            if (Editable.HasValue)
            {
                json["editable"] = Editable;
            }

            if (Editor.HasValue())
            {
                json["editor"] = Editor;
            }

            if (Field.HasValue())
            {
                json["field"] = Field;
            }

            if (FieldType.HasValue())
            {
                json["fieldType"] = FieldType;
            }

            if (Format.HasValue())
            {
                json["format"] = Format;
            }

            if (Group.HasValue())
            {
                json["group"] = Group;
            }

            // A handler wins over a template id, which wins over a template string.
            if (TemplateHandler.HasValue())
            {
                json["template"] = new ClientHandlerDescriptor { HandlerName = TemplateHandler };
            }
            else if (TemplateId.HasValue())
            {
                json["template"] = new ClientHandlerDescriptor { HandlerName = string.Format("kendo.template(jQuery('#{0}').html())", TemplateId) };
            }
            else if (Template.HasValue())
            {
                json["template"] = Template;
            }

            if (Title.HasValue())
            {
                json["title"] = Title;
            }

            if (EditorComponent != null)
            {
                json["editorOptions"] = EditorComponent.Serialize();
            }

            var items = Items.ToJson().ToList();
            if (items.Any())
            {
                json["items"] = items;
            }
        }
    }
}
