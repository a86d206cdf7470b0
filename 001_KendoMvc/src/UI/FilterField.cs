/*
 * Turns one filter field's optional settings into a map. Strings are written when they pass
 * HasValue(), the default value whenever it is non-null, and the editor as a handler reference.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// A field the filter offers: its name, type, label, default value and editor.
    /// </summary>
    public class FilterField<T> : JsonObject
    {
        public string Name { get; set; }

        public string Type { get; set; }

        public string Label { get; set; }

        public object DefaultValue { get; set; }

        public string EditorTemplateHandler { get; set; }

        public string PreviewFormat { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Name.HasValue())
            {
                json["name"] = Name;
            }

            if (Type.HasValue())
            {
                json["type"] = Type;
            }

            if (Label.HasValue())
            {
                json["label"] = Label;
            }

            // DefaultValue is an object that is checked only against null, so values such as 0 or
            // false are still written.
            if (DefaultValue != null)
            {
                json["defaultValue"] = DefaultValue;
            }

            // The handler names a client function that renders the editor.
            if (EditorTemplateHandler.HasValue())
            {
                json["editorTemplate"] = new ClientHandlerDescriptor { HandlerName = EditorTemplateHandler };
            }

            // PreviewFormat is copied as given and is not applied to any value here.
            if (PreviewFormat.HasValue())
            {
                json["previewFormat"] = PreviewFormat;
            }
        }
    }
}
