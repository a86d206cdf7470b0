/*
 * Renders an HTML editor as a textarea, or as a div when tag is "div", that carries the value,
 * together with the initialization script of the Editor widget. ProcessAsync runs the child
 * content first and then looks for an enclosing editor container. When one is found, the settings
 * go to that container and this tag's own output is suppressed. All settings come from one lazily
 * built Editor object, so the standalone path and the form-item path serialize the same values.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Rendering;
    using Kendo.Mvc.SharedSettings.Interfaces;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The &lt;kendo-editor&gt; tag, or &lt;editor-editor&gt; in a form item, which hands its options to the item instead: a textarea (or a div when tag is "div") holding the value and the
    /// initialization script of the Editor that Html.Kendo().Editor() builds with the same settings.
    /// </summary>
    [HtmlTargetElement("kendo-editor")]
    [HtmlTargetElement("editor-editor", ParentTag = "form-item")]
    public class EditorTagHelper : TagHelperBase, IKendoFormEditor
    {
        /// <summary>
        /// Built on the first call to Widget and reused afterwards, so attribute values are copied
        /// into it only once.
        /// </summary>
        private Editor widget;

        public EditorTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        /// <summary>
        /// Set when the tag sits inside an editor container and hands its options there.
        /// </summary>
        [HtmlAttributeNotBound]
        public bool IsNested { get; set; }

        public string Value { get; set; }

        public bool? Encoded { get; set; }

        public string Placeholder { get; set; }

        public bool? Resizable { get; set; }

        public string Tag { get; set; }

        public string OnChange { get; set; }

        public string OnExecute { get; set; }

        public string OnKeydown { get; set; }

        public string OnKeyup { get; set; }

        public string OnPaste { get; set; }

        public string OnSelect { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await output.GetChildContentAsync();

            // Inside a container the tag becomes a settings holder and writes nothing of its own,
            // but the base processing still runs afterwards.
            if (TryAddAsEditor(context))
            {
                IsSettingsContainer = true;
                output.SuppressOutput();
            }

            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// In a form item, hands the options to it as its editor instead of rendering.
        /// </summary>
        public bool TryAddAsEditor(TagHelperContext context)
        {
            // Walks context.Items in reverse enumeration order and stops at the first
            // IEditorContainer. It fills that container's options from Serialize and names the
            // editor type "Editor". With no container found, the tag renders on its own.
            foreach (var item in context.Items.Reverse())
            {
                if (item.Value is IEditorContainer editorContainer)
                {
                    IsNested = true;
                    editorContainer.EditorOptions = Serialize() as Dictionary<string, object>;
                    editorContainer.Editor = "Editor";
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The widget with the tag's settings, built once the child tags have run.
        /// </summary>
        private Editor Widget()
        {
            if (widget == null)
            {
                // The Editor is created with a null third argument and filled from the tag's
                // attributes. AddHandler writes into this same field, so widget must be assigned
                // before the handlers are added.
                widget = new Editor(ViewContext, Initializer, null);
                widget.Name = Name;
                widget.Value = Value;
                widget.Encoded = Encoded;
                widget.Placeholder = Placeholder;
                widget.Resizable = Resizable;
                widget.Tag = Tag;
                AddHandler("change", OnChange);
                AddHandler("execute", OnExecute);
                AddHandler("keydown", OnKeydown);
                AddHandler("keyup", OnKeyup);
                AddHandler("paste", OnPaste);
                AddHandler("select", OnSelect);
            }

            return widget;
        }

        private void AddHandler(string name, string handler)
        {
            if (handler.HasValue())
            {
                widget.Events[name] = CreateHandler(handler);
            }
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);

            // The tag's own attributes go on the widget's element, as HtmlAttributes do.
            var component = Widget();
            // Attributes written on the tag are copied onto the widget's HtmlAttributes, replacing
            // any entries of the same name.
            foreach (var attribute in output.Attributes)
            {
                component.HtmlAttributes[attribute.Name] = attribute.Value;
            }

            using var writer = new StringWriter();
            // For a textarea the value is HTML-encoded, so <b>x</b> is written as
            // &lt;b&gt;x&lt;/b&gt;, while a div gets the value unencoded. A null value becomes an
            // empty string.
            new HtmlElement(Tag == "div" ? "div" : "textarea")
                .Attributes(new { name = component.Name, id = component.Id })
                .Html(Tag == "div" ? (component.GetValue<string>(Value) ?? string.Empty) : System.Net.WebUtility.HtmlEncode(component.GetValue<string>(Value) ?? string.Empty))
                .Attributes(component.HtmlAttributes)
                .WriteTo(writer);

            // With a null tag name only the written content is emitted. The tag's attributes are
            // cleared because they already sit on the written element.
            output.TagName = null;
            output.Attributes.Clear();
            output.Content.SetHtmlContent(writer.ToString());
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "Editor", Serialize());
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            // A new dictionary is built from the widget's settings, so keys added to the result
            // leave the widget's own dictionary unchanged.
            return new Dictionary<string, object>(Widget().Serialize());
        }
    }
}
