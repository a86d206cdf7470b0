/*
 * Renders a kendo-colorgradient tag, or configures the ColorGradient editor of a form item.
 * ProcessAsync first waits for the child content, then looks for an editor container in the
 * context items. If one is found, the serialized options become that container's editor options,
 * the output is suppressed and the tag only carries settings. Otherwise WriteHtml builds the
 * widget from the tag's properties, copies the tag's attributes onto it and writes
 * ColorGradientHtmlBuilder's markup in place of the tag. Settings and markup come from one cached
 * widget instance.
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
    /// The &lt;kendo-colorgradient&gt; tag, or &lt;colorgradient-editor&gt; in a form item, which hands its options to the item instead: an input and the
    /// initialization script of the ColorGradient that Html.Kendo().ColorGradient() builds with the same settings.
    /// </summary>
    [HtmlTargetElement("kendo-colorgradient")]
    [HtmlTargetElement("colorgradient-editor", ParentTag = "form-item")]
    public class ColorGradientTagHelper : TagHelperBase, IKendoFormEditor
    {
        private ColorGradient widget;

        public ColorGradientTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        [HtmlAttributeNotBound]
        public bool IsNested { get; set; }

        public bool? Opacity { get; set; }

        public bool? Input { get; set; }

        public string Value { get; set; }

        public ColorGradientFormat? Format { get; set; }

        public string[] Formats { get; set; }

        public ComponentSize? Size { get; set; }

        public string OnChange { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await output.GetChildContentAsync();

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
            // Entries are checked from the end of the enumeration, and the first IEditorContainer
            // met takes the options. With none, it returns false and ProcessAsync leaves the
            // output in place.
            foreach (var item in context.Items.Reverse())
            {
                if (item.Value is IEditorContainer editorContainer)
                {
                    IsNested = true;
                    editorContainer.EditorOptions = Serialize() as Dictionary<string, object>;
                    editorContainer.Editor = "ColorGradient";
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The widget with the tag's settings, built once the child tags have run.
        /// </summary>
        private ColorGradient Widget()
        {
            // Built once and kept, so TryAddAsEditor, WriteHtml and SerializeSettings share one
            // instance. Property values are copied only at this first call.
            if (widget == null)
            {
                widget = new ColorGradient(ViewContext, Initializer, null);
                widget.Name = Name;
                widget.Opacity = Opacity;
                widget.Input = Input;
                widget.Value = Value;
                widget.Format = Format;
                widget.Formats = Formats;
                widget.Size = Size;
                // Must follow the assignment above, because AddHandler writes to the widget field,
                // not to a local.
                AddHandler("change", OnChange);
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
            foreach (var attribute in output.Attributes)
            {
                // Same-named entries already in HtmlAttributes are overwritten by the tag's
                // values.
                component.HtmlAttributes[attribute.Name] = attribute.Value;
            }

            using var writer = new StringWriter();
            new ColorGradientHtmlBuilder(component).Build().WriteTo(writer);

            // With no tag name, the kendo-colorgradient element itself is not written, only the
            // built markup. Clearing the attributes keeps them from being written a second time.
            output.TagName = null;
            output.Attributes.Clear();
            output.Content.SetHtmlContent(writer.ToString());
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "ColorGradient", Serialize());
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            // Returns a copy of the widget's dictionary, so changes made to the result do not
            // reach the widget. Base settings are not merged in.
            return new Dictionary<string, object>(Widget().Serialize());
        }
    }
}
