/*
 * Renders a Slider as a range input plus its initialization script, or, inside a form item, gives
 * its options to the enclosing editor container and renders nothing. ProcessAsync first lets the
 * child tags run, then TryAddAsEditor looks for an IEditorContainer in context.Items; when one is
 * found the output is suppressed before base processing. Widget() builds one Slider<double> from
 * the tag's properties and caches it. WriteHtml and SerializeSettings both go through Widget(), so
 * the HTML and the options come from the same instance. The HTML comes from SliderHtmlBuilder; the
 * script passes Serialize() to the Initializer under the name "Slider".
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
    using Kendo.Mvc.UI.Html;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The &lt;kendo-slider&gt; tag, or &lt;slider-editor&gt; in a form item, which hands its options to the item instead: a range input and the
    /// initialization script of the Slider that Html.Kendo().Slider() builds with the same settings.
    /// </summary>
    [HtmlTargetElement("kendo-slider")]
    [HtmlTargetElement("slider-editor", ParentTag = "form-item")]
    public class SliderTagHelper : TagHelperBase, IKendoFormEditor
    {
        /// <summary>
        /// Cached widget, null until Widget() first runs; property changes made after that are not
        /// copied onto it.
        /// </summary>
        private Slider<double> widget;

        public SliderTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        /// <summary>
        /// Set to true only by TryAddAsEditor when a form item takes this tag as its editor; never
        /// read from a markup attribute.
        /// </summary>
        [HtmlAttributeNotBound]
        public bool IsNested { get; set; }

        public double? Value { get; set; }

        public double? Min { get; set; }

        public double? Max { get; set; }

        public double? SmallStep { get; set; }

        public double? LargeStep { get; set; }

        public SliderOrientation? Orientation { get; set; }

        public string TickPlacement { get; set; }

        public bool? ShowButtons { get; set; }

        public bool? Enabled { get; set; }

        public string DecreaseButtonTitle { get; set; }

        public string IncreaseButtonTitle { get; set; }

        public string DragHandleTitle { get; set; }

        public string OnChange { get; set; }

        public string OnSlide { get; set; }

        public string OnKendoKeydown { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Awaited before the editor check so child tags have run before Serialize() builds the
            // options.
            await output.GetChildContentAsync();

            if (TryAddAsEditor(context))
            {
                // The tag becomes a settings holder and its output is suppressed, so no element is
                // written for a nested editor.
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
            // Checks the entries from last to first in enumeration order and stops at the first
            // IEditorContainer it finds.
            foreach (var item in context.Items.Reverse())
            {
                if (item.Value is IEditorContainer editorContainer)
                {
                    IsNested = true;
                    // The cast yields null when Serialize() returns something other than a
                    // Dictionary<string, object>.
                    editorContainer.EditorOptions = Serialize() as Dictionary<string, object>;
                    editorContainer.Editor = "Slider";
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The widget with the tag's settings, built once the child tags have run.
        /// </summary>
        private Slider<double> Widget()
        {
            // Built on the first call only; later calls return the same instance.
            if (widget == null)
            {
                widget = new Slider<double>(ViewContext, Initializer, ViewContext.ViewData);
                widget.Name = Name;
                widget.Value = Value;
                widget.Min = Min;
                widget.Max = Max;
                widget.SmallStep = SmallStep;
                widget.LargeStep = LargeStep;
                widget.Orientation = Orientation;
                widget.TickPlacement = TickPlacement;
                widget.ShowButtons = ShowButtons;
                widget.Enabled = Enabled;
                widget.DecreaseButtonTitle = DecreaseButtonTitle;
                widget.IncreaseButtonTitle = IncreaseButtonTitle;
                widget.DragHandleTitle = DragHandleTitle;
                // AddHandler writes through the widget field, so these calls must follow the
                // assignment above. Only handlers with a value are added.
                AddHandler("change", OnChange);
                AddHandler("slide", OnSlide);
                AddHandler("kendoKeydown", OnKendoKeydown);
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
            // A tag attribute with the same name as an existing HtmlAttributes entry replaces that
            // entry.
            foreach (var attribute in output.Attributes)
            {
                component.HtmlAttributes[attribute.Name] = attribute.Value;
            }

            using var writer = new StringWriter();
            // The builder's HTML is written to a string so it can be set as the tag's content
            // below.
            new SliderHtmlBuilder<double>(component).Build().WriteTo(writer);

            // Without a tag name the kendo-slider element itself is not emitted. Its attributes
            // are cleared because they were already copied onto the built element.
            output.TagName = null;
            output.Attributes.Clear();
            output.Content.SetHtmlContent(writer.ToString());
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "Slider", Serialize());
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            // The widget's entries are copied into a new dictionary, so keys added to the result
            // later do not touch the dictionary the widget returned.
            return new Dictionary<string, object>(Widget().Serialize());
        }
    }
}
