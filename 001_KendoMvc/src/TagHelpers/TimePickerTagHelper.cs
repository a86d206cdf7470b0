/*
 * Renders a TimePicker tag as a text input plus the widget's initialization script. Inside a form
 * item, it instead passes its options to that item as its editor and writes nothing. The
 * TimePicker widget object is built once, in Widget, from the tag's properties. WriteHtml and
 * SerializeSettings both read that one object, so the markup and the script share the same name,
 * id, culture and handlers. Child content is awaited before anything is serialized.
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
    /// The &lt;kendo-timepicker&gt; tag, or &lt;timepicker-editor&gt; in a form item, which hands its options to the item instead: a text input and the
    /// initialization script of the TimePicker that Html.Kendo().TimePicker() builds with the same settings.
    /// </summary>
    [HtmlTargetElement("kendo-timepicker")]
    [HtmlTargetElement("timepicker-editor", ParentTag = "form-item")]
    public class TimePickerTagHelper : TagHelperBase, IKendoFormEditor
    {
        /// <summary>
        /// Built lazily by Widget and then reused. Any property change made after the first call is
        /// not seen.
        /// </summary>
        private TimePicker widget;

        public TimePickerTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        [HtmlAttributeNotBound]
        public bool IsNested { get; set; }

        public DateTime? Value { get; set; }

        public DateTime? Min { get; set; }

        public DateTime? Max { get; set; }

        public string Format { get; set; }

        public string Culture { get; set; }

        public bool? Readonly { get; set; }

        public int? Interval { get; set; }

        public bool? DateInput { get; set; }

        public ComponentSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public FillMode? FillMode { get; set; }

        public string OnChange { get; set; }

        public string OnOpen { get; set; }

        public string OnClose { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await output.GetChildContentAsync();

            // If an editor container takes the options, the tag marks itself as a settings
            // container and suppresses its own output before the base class runs.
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
            // Walks context.Items from the end and uses the first IEditorContainer it finds. The
            // editor options are a snapshot taken by Serialize at that moment, and the editor name
            // is fixed to "TimePicker".
            foreach (var item in context.Items.Reverse())
            {
                if (item.Value is IEditorContainer editorContainer)
                {
                    IsNested = true;
                    editorContainer.EditorOptions = Serialize() as Dictionary<string, object>;
                    editorContainer.Editor = "TimePicker";
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The widget with the tag's settings, built once the child tags have run.
        /// </summary>
        private TimePicker Widget()
        {
            if (widget == null)
            {
                // Name is copied here, so it must already be set when Widget is first called.
                widget = new TimePicker(ViewContext, Initializer, ViewContext.ViewData);
                widget.Name = Name;
                widget.Value = Value;
                widget.Min = Min;
                widget.Max = Max;
                widget.Format = Format;
                widget.Culture = Culture;
                widget.Readonly = Readonly;
                widget.Interval = Interval;
                widget.DateInput = DateInput;
                widget.Size = Size;
                widget.Rounded = Rounded;
                widget.FillMode = FillMode;
                // These calls go after the assignment on the line above, because AddHandler writes
                // to the widget field directly.
                AddHandler("change", OnChange);
                AddHandler("open", OnOpen);
                AddHandler("close", OnClose);
            }

            return widget;
        }

        private void AddHandler(string name, string handler)
        {
            // An empty handler name adds no event, so the widget keeps its default behaviour for
            // it.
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
                // Because this assignment is keyed by name, a tag attribute replaces any
                // HtmlAttributes entry with the same name.
                component.HtmlAttributes[attribute.Name] = attribute.Value;
            }

            using var writer = new StringWriter();
            // The value attribute is written only when Value is set. It uses Format, or the short
            // time pattern "t" when Format is empty, in the widget's culture. For example, 14:30
            // with "t" in en-US renders as "2:30 PM".
            new HtmlElement("input", TagRenderMode.SelfClosing)
                .Attributes(new { name = component.Name, id = component.Id, type = "text" })
                .ToggleAttribute("value", Value.HasValue ? Value.Value.ToString(Format.HasValue() ? Format : "t", component.CultureInfo) : null, Value.HasValue)
                .Attributes(component.HtmlAttributes)
                .WriteTo(writer);

            // A null TagName removes the wrapping tag, so only the input markup is emitted. The
            // tag's attributes now live on that input.
            output.TagName = null;
            output.Attributes.Clear();
            output.Content.SetHtmlContent(writer.ToString());
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "TimePicker", Serialize());
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            // The widget's serialized options are copied into a new dictionary before being
            // returned.
            return new Dictionary<string, object>(Widget().Serialize());
        }
    }
}
