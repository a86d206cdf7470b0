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
    /// The &lt;kendo-checkbox&gt; tag, or &lt;checkbox-editor&gt; in a form item, which hands its options to the item instead: a checkbox input and its hidden false value and the
    /// initialization script of the CheckBox that Html.Kendo().CheckBox() builds with the same settings.
    /// </summary>
    [HtmlTargetElement("kendo-checkbox")]
    [HtmlTargetElement("checkbox-editor", ParentTag = "form-item")]
    public class CheckBoxTagHelper : TagHelperBase, IKendoFormEditor
    {
        private CheckBox widget;

        public CheckBoxTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        [HtmlAttributeNotBound]
        public bool IsNested { get; set; }

        public bool? Checked { get; set; }

        public bool? Encoded { get; set; }

        public string Label { get; set; }

        public ComponentSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public bool? Enabled { get; set; }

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
            foreach (var item in context.Items.Reverse())
            {
                if (item.Value is IEditorContainer editorContainer)
                {
                    IsNested = true;
                    editorContainer.EditorOptions = Serialize() as Dictionary<string, object>;
                    editorContainer.Editor = "CheckBox";
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The widget with the tag's settings, built once the child tags have run.
        /// </summary>
        private CheckBox Widget()
        {
            if (widget == null)
            {
                widget = new CheckBox(ViewContext, Initializer, null);
                widget.Name = Name;
                widget.Checked = Checked;
                widget.Encoded = Encoded;
                widget.Label = Label;
                widget.Size = Size;
                widget.Rounded = Rounded;
                widget.Enabled = Enabled;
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
                component.HtmlAttributes[attribute.Name] = attribute.Value;
            }

            using var writer = new StringWriter();
            new CheckBoxHtmlBuilder(component).Build().WriteTo(writer);

            // The checkbox keeps the id made from its name over an id attribute, so the script
            // looks it up by that id.
            Id = component.Id;

            output.TagName = null;
            output.Attributes.Clear();
            output.Content.SetHtmlContent(writer.ToString());
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "CheckBox", Serialize());
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            return new Dictionary<string, object>(Widget().Serialize());
        }
    }
}
