/*
 * Renders a FlatColorPicker in one of two ways: as its own element with an initialization script,
 * or, inside a form item, as that item's editor options. ProcessAsync first awaits the child
 * content. TryAddAsEditor then looks for an IEditorContainer in the context items; if one is
 * found, it hands over the serialized options and the editor name, marks the helper as a settings
 * container and suppresses its output. When the tag renders itself, WriteHtml and
 * SerializeSettings both reach the widget through Widget(), so the markup and the options come
 * from one cached FlatColorPicker instance.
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
    /// The &lt;kendo-flatcolorpicker&gt; tag, or &lt;flatcolorpicker-editor&gt; in a form item, which hands its options to the item instead: the picker element and the
    /// initialization script of the FlatColorPicker that Html.Kendo().FlatColorPicker() builds with the same settings.
    /// </summary>
    [HtmlTargetElement("kendo-flatcolorpicker")]
    [HtmlTargetElement("flatcolorpicker-editor", ParentTag = "form-item")]
    public class FlatColorPickerTagHelper : TagHelperBase, IKendoFormEditor
    {
        /// <summary>
        /// Stays null until Widget() first runs. After that the properties are never read again, so
        /// changing them later does not change the output.
        /// </summary>
        private FlatColorPicker widget;

        public FlatColorPickerTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        /// <summary>
        /// Not bound from markup. Only TryAddAsEditor sets it, when it finds an editor container.
        /// </summary>
        [HtmlAttributeNotBound]
        public bool IsNested { get; set; }

        /// <summary>
        /// The initial color, copied unchanged into widget.Value.
        /// </summary>
        public string Value { get; set; }

        public bool? Opacity { get; set; }

        public bool? Buttons { get; set; }

        public bool? ClearButton { get; set; }

        public bool? Preview { get; set; }

        public bool? Input { get; set; }

        public bool? Enabled { get; set; }

        public int? Columns { get; set; }

        public int? TileSize { get; set; }

        public ColorPickerView? View { get; set; }

        public ColorGradientFormat? Format { get; set; }

        public ColorPickerPalette? Palette { get; set; }

        public string[] PaletteColors { get; set; }

        /// <summary>
        /// Name of a client function. A null or empty value attaches no change event, because
        /// AddHandler checks HasValue.
        /// </summary>
        public string OnChange { get; set; }

        public string OnKendoKeydown { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child content is awaited before anything else, so nested tags have run before
            // the options are serialized or handed to a container.
            await output.GetChildContentAsync();

            // The flag is set and the output suppressed before base.ProcessAsync runs. The base
            // call is made whether or not the picker became an editor.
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
            // Walks the context items in reverse enumeration order and stops at the first value
            // that is an IEditorContainer. Later matches are not visited.
            foreach (var item in context.Items.Reverse())
            {
                if (item.Value is IEditorContainer editorContainer)
                {
                    IsNested = true;
                    // The cast uses "as", so if Serialize() returns anything other than a
                    // Dictionary<string, object>, EditorOptions is set to null.
                    editorContainer.EditorOptions = Serialize() as Dictionary<string, object>;
                    // The editor name the container writes out, the same widget name the
                    // initialization script uses.
                    editorContainer.Editor = "FlatColorPicker";
                    return true;
                }
            }

            // No container was found, so the tag goes on to render its own element and script.
            return false;
        }

        /// <summary>
        /// The widget with the tag's settings, built once the child tags have run.
        /// </summary>
        private FlatColorPicker Widget()
        {
            // Built only on the first call; every later call returns the same instance.
            if (widget == null)
            {
                // Every bound property is copied straight across, nulls included, so an option
                // left unset stays null on the widget.
                widget = new FlatColorPicker(ViewContext, Initializer, ViewContext.ViewData);
                widget.Name = Name;
                widget.Value = Value;
                widget.Opacity = Opacity;
                widget.Buttons = Buttons;
                widget.ClearButton = ClearButton;
                widget.Preview = Preview;
                widget.Input = Input;
                widget.Enabled = Enabled;
                widget.Columns = Columns;
                widget.TileSize = TileSize;
                widget.View = View;
                widget.Format = Format;
                widget.Palette = Palette;
                widget.PaletteColors = PaletteColors;
                // AddHandler writes to widget.Events through the field, so it has to run after the
                // field is assigned above.
                AddHandler("change", OnChange);
                AddHandler("kendoKeydown", OnKendoKeydown);
            }

            return widget;
        }

        private void AddHandler(string name, string handler)
        {
            // A null or empty handler name adds no event entry.
            if (handler.HasValue())
            {
                // Assigned by key, so a second handler registered under the same event name
                // replaces the first.
                widget.Events[name] = CreateHandler(handler);
            }
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);

            // The tag's own attributes go on the widget's element, as HtmlAttributes do.
            var component = Widget();
            // Assigned by key, so a tag attribute overwrites any HtmlAttributes entry with the
            // same name.
            foreach (var attribute in output.Attributes)
            {
                component.HtmlAttributes[attribute.Name] = attribute.Value;
            }

            using var writer = new StringWriter();
            // The builder's markup is written to a string so it can become the output's content.
            new FlatColorPickerHtmlBuilder(component).Build().WriteTo(writer);

            // With no tag name, only the builder's markup is emitted. Clearing the attributes
            // keeps them from appearing a second time, since they were already copied onto the
            // widget's element.
            output.TagName = null;
            output.Attributes.Clear();
            output.Content.SetHtmlContent(writer.ToString());
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "FlatColorPicker", Serialize());
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            // The widget's serialized options are copied into a new dictionary, so changes to the
            // returned dictionary do not reach the widget's own.
            return new Dictionary<string, object>(Widget().Serialize());
        }
    }
}
