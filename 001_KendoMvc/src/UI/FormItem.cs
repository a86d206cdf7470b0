/*
 * Writes the options of one form item. The item may be a field with its editor and label, or a
 * group that nests further items with its own layout and grid. Serialize adds each option only
 * when it is set or non-empty and picks a single editor source by precedence. It recurses through
 * the nested items, so a tree of groups becomes nested JSON.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// An item of a form: a field with its editor (a widget, a name such as "hidden", or a template)
    /// and label, or a group of items with its own layout.
    /// </summary>
    public class FormItem : JsonObject
    {
        public FormItem()
        {
            // Keys ignore case. Setting "Class" and then "class" keeps one entry, under the first
            // spelling, that holds the later value.
            InputHtmlAttributes = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            ColSpans = new List<FormItemColSpan>();
        }

        public string Field { get; set; }

        public string Type { get; set; }

        public string Id { get; set; }

        public string Title { get; set; }

        public string Hint { get; set; }

        public string Editor { get; set; }

        public WidgetBase EditorComponent { get; set; }

        public string EditorTemplate { get; set; }

        public string EditorTemplateHandler { get; set; }

        public IDictionary<string, object> InputHtmlAttributes { get; private set; }

        public FormItemLabelSettings Label { get; set; }

        public string Layout { get; set; }

        public double? ColSpan { get; set; }

        public List<FormItemColSpan> ColSpans { get; private set; }

        public FormGridSettings Grid { get; set; }

        public List<FormItem> Items { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Field.HasValue())
            {
                json["field"] = Field;
            }

            if (Type.HasValue())
            {
                json["type"] = Type;
            }

            if (Id.HasValue())
            {
                json["id"] = Id;
            }

            if (Title.HasValue())
            {
                json["title"] = Title;
            }

            if (Hint.HasValue())
            {
                json["hint"] = Hint;
            }

            // A template handler wins over markup, markup over the editor's name; the editor's
            // widget options go with its name.
            if (EditorTemplateHandler.HasValue())
            {
                // The handler name is wrapped in a descriptor, unlike EditorTemplate, which is
                // written as a plain string.
                json["editor"] = new ClientHandlerDescriptor { HandlerName = EditorTemplateHandler };
            }
            else if (EditorTemplate.HasValue())
            {
                json["editor"] = EditorTemplate;
            }
            else if (Editor.HasValue())
            {
                json["editor"] = Editor;

                // EditorComponent is read only in this branch. When a template or handler is set,
                // or when there is no Editor name, its options are never written. A widget whose
                // Serialize gives no entries adds no editorOptions.
                if (EditorComponent != null)
                {
                    var options = EditorComponent.Serialize();
                    if (options.Any())
                    {
                        json["editorOptions"] = options;
                    }
                }
            }

            if (InputHtmlAttributes.Any())
            {
                // The dictionary is written as it is, so each key keeps the spelling under which
                // it was first added.
                json["attributes"] = InputHtmlAttributes;
            }

            // Label and Grid stay null unless assigned. Each is written only when its ToJson has
            // entries.
            if (Label != null)
            {
                var label = Label.ToJson();
                if (label.Any())
                {
                    json["label"] = label;
                }
            }

            if (Layout.HasValue())
            {
                json["layout"] = Layout;
            }

            // A non-empty ColSpans list wins over ColSpan. One breakpoint entry plus a ColSpan of
            // 2 writes only the list.
            if (ColSpans.Any())
            {
                json["colSpan"] = ColSpans.Select(span => span.ToJson());
            }
            else if (ColSpan.HasValue)
            {
                json["colSpan"] = ColSpan;
            }

            if (Grid != null)
            {
                var grid = Grid.ToJson();
                if (grid.Any())
                {
                    json["grid"] = grid;
                }
            }

            // Items can be null, unlike the lists the constructor creates, so it is checked before
            // Any.
            if (Items != null && Items.Any())
            {
                // Each nested item serializes through this same method, so groups can nest to any
                // depth.
                json["items"] = Items.Select(item => item.ToJson());
            }
        }
    }
}
