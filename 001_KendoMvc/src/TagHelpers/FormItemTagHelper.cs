/*
 * Represents a form field or a group. Each item adds itself to the enclosing form-items
 * collection, while nested tags attach to it through its properties or through the
 * IEditorContainer members. Serialize builds the option dictionary that the form, or a parent
 * group, places in its "items" list. For groups it recurses into the nested Items.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.SharedSettings.Interfaces;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The &lt;form-item&gt; tag: a field of the form (its editor given by a nested x-editor tag or
    /// the editor attributes) or, with type "group", a group holding its own form-items.
    /// </summary>
    [HtmlTargetElement("form-item", ParentTag = "form-items")]
    [SuppressTagRendering]
    public class FormItemTagHelper : TagHelperCollectionItemBase, IEditorContainer
    {
        /// <summary>
        /// Set by a nested form-items tag; its items are serialized recursively under "items".
        /// </summary>
        [HtmlAttributeNotBound]
        public FormItemsTagHelper Items { get; set; }

        [HtmlAttributeNotBound]
        public FormItemColSpansTagHelper ColSpan { get; set; }

        [HtmlAttributeNotBound]
        public FormGridSettingsTagHelper Grid { get; set; }

        [HtmlAttributeNotBound]
        public FormItemLabelSettingsTagHelper Label { get; set; }

        /// <summary>
        /// Set by a nested editor tag, or the client editor's name given as an attribute.
        /// </summary>
        public string Editor { get; set; }

        /// <summary>
        /// Filled by a nested editor tag through IEditorContainer, as FlatColorPicker's
        /// TryAddAsEditor does. Written only on the Editor-name branch.
        /// </summary>
        [HtmlAttributeNotBound]
        public IDictionary<string, object> EditorOptions { get; set; }

        public string Field { get; set; }

        public string Type { get; set; }

        public string Id { get; set; }

        public string Title { get; set; }

        public string Hint { get; set; }

        public string EditorTemplate { get; set; }

        public string EditorTemplateHandler { get; set; }

        public string Layout { get; set; }

        /// <summary>
        /// The number of columns the item spans; nested col-spans win over it.
        /// </summary>
        [HtmlAttributeName("col-span")]
        public double? ColSpanNumber { get; set; }

        /// <summary>
        /// Without an enclosing form-items collection the item is not added anywhere.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            if (context.Items.TryGetValue(typeof(FormItemsTagHelper), out var items))
            {
                (items as FormItemsTagHelper).Add(this);
            }
        }

        /// <summary>
        /// The item's options in the form the HTML helper's FormItem writes them.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Field.HasValue())
            {
                settings["field"] = Field;
            }

            if (Type.HasValue())
            {
                settings["type"] = Type;
            }

            if (Id.HasValue())
            {
                settings["id"] = Id;
            }

            if (Title.HasValue())
            {
                settings["title"] = Title;
            }

            if (Hint.HasValue())
            {
                settings["hint"] = Hint;
            }

            // The editor is chosen in this order: EditorTemplateHandler, then EditorTemplate, then
            // Editor. For example, with both EditorTemplate and Editor set, only the template
            // becomes "editor" and EditorOptions are dropped.
            if (EditorTemplateHandler.HasValue())
            {
                // The handler name is wrapped in a ClientHandlerDescriptor, unlike the template
                // string below.
                settings["editor"] = new ClientHandlerDescriptor { HandlerName = EditorTemplateHandler };
            }
            else if (EditorTemplate.HasValue())
            {
                settings["editor"] = EditorTemplate;
            }
            else if (Editor.HasValue())
            {
                settings["editor"] = Editor;

                // Editor options are written only together with an editor name, and only when
                // non-empty.
                if (EditorOptions != null && EditorOptions.Any())
                {
                    settings["editorOptions"] = EditorOptions;
                }
            }

            if (Label != null)
            {
                var label = Label.Serialize();
                // A label tag with nothing set adds no "label" key.
                if (label.Any())
                {
                    settings["label"] = label;
                }
            }

            if (Layout.HasValue())
            {
                settings["layout"] = Layout;
            }

            // Nested col-spans take precedence over the col-span number; the number is used only
            // when there are none.
            if (ColSpan != null && ColSpan.Any())
            {
                // Select is lazy, so each span's Serialize runs when the result is enumerated, not
                // here.
                settings["colSpan"] = ColSpan.Select(span => span.Serialize());
            }
            else if (ColSpanNumber.HasValue)
            {
                settings["colSpan"] = ColSpanNumber;
            }

            if (Grid != null)
            {
                var grid = Grid.Serialize();
                if (grid.Any())
                {
                    settings["grid"] = grid;
                }
            }

            if (Items != null && Items.Any())
            {
                // Also lazy: nested items, including deeper groups, are serialized only when the
                // sequence is enumerated.
                settings["items"] = Items.Select(item => item.Serialize());
            }

            return settings;
        }
    }
}
