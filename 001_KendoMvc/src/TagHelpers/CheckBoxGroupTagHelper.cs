/*
 * Turns a checkbox group tag into one of two results: rendered HTML plus a CheckBoxGroup
 * initialization script, or, inside a form item, editor options handed to that item. ProcessAsync
 * first runs the child content so the items tag can set Items, then tries the editor path, which
 * suppresses this tag's own output. Otherwise WriteHtml builds the markup from a CheckBoxGroup
 * widget that Widget() creates once and caches. SerializeSettings copies that same widget's
 * settings, so the HTML and the script come from one set of values.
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
    /// The &lt;kendo-checkboxgroup&gt; tag, or &lt;checkboxgroup-editor&gt; in a form item, which hands its options to the item instead: a list element, the boxes given by kendo-checkboxgroup-items and the
    /// initialization script of the CheckBoxGroup that Html.Kendo().CheckBoxGroup() builds with the same settings.
    /// </summary>
    [HtmlTargetElement("kendo-checkboxgroup")]
    [HtmlTargetElement("checkboxgroup-editor", ParentTag = "form-item")]
    [RestrictChildren("kendo-checkboxgroup-items")]
    public class CheckBoxGroupTagHelper : TagHelperBase, IKendoFormEditor
    {
        private CheckBoxGroup widget;

        public CheckBoxGroupTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        [HtmlAttributeNotBound]
        public bool IsNested { get; set; }

        /// <summary>
        /// Assigned by CheckBoxGroupItemsTagHelper.AddSelfToParent, and stays null when the tag has
        /// no items child.
        /// </summary>
        [HtmlAttributeNotBound]
        public CheckBoxGroupItemsTagHelper Items { get; set; }

        public bool? Enabled { get; set; }

        public CheckBoxGroupLabelPosition? LabelPosition { get; set; }

        public CheckBoxGroupLayout? Layout { get; set; }

        public string[] Value { get; set; }

        public string OnChange { get; set; }

        public string OnFocus { get; set; }

        public string OnSelect { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // This must run before TryAddAsEditor and rendering, so Items is already set when
            // Widget() builds the item list.
            await output.GetChildContentAsync();

            if (TryAddAsEditor(context))
            {
                // Marks the tag as a settings holder and renders nothing of its own, because the
                // options have already gone to the editor container.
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
            // Entries are checked from last to first as the context enumerates them, and the first
            // IEditorContainer met receives the options. With none found, the method returns false
            // and the tag renders normally.
            foreach (var item in context.Items.Reverse())
            {
                if (item.Value is IEditorContainer editorContainer)
                {
                    IsNested = true;
                    editorContainer.EditorOptions = Serialize() as Dictionary<string, object>;
                    // The editor name "CheckBoxGroup" goes to the container together with the
                    // options.
                    editorContainer.Editor = "CheckBoxGroup";
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The widget with the tag's settings, built once the child tags have run.
        /// </summary>
        private CheckBoxGroup Widget()
        {
            // Built once, and later calls return the cached widget, so property changes made after
            // the first call do not reach it.
            if (widget == null)
            {
                // The widget is assigned before the AddHandler calls below, which write into
                // widget.Events through this field.
                widget = new CheckBoxGroup(ViewContext, Initializer, null);
                widget.Name = Name;
                widget.Enabled = Enabled;
                widget.LabelPosition = LabelPosition;
                widget.Layout = Layout;
                widget.Value = Value;
                if (Items != null)
                {
                    widget.Items.AddRange(Items.Select(item => item.ToItem()));
                }
                AddHandler("change", OnChange);
                AddHandler("focus", OnFocus);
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
            // A same-named attribute already in HtmlAttributes is overwritten by the tag's value.
            foreach (var attribute in output.Attributes)
            {
                component.HtmlAttributes[attribute.Name] = attribute.Value;
            }

            using var writer = new StringWriter();
            new CheckBoxGroupHtmlBuilder(component).Build().WriteTo(writer);

            // A null TagName drops the tag's own element. The attributes are cleared because they
            // are already on the built markup.
            output.TagName = null;
            output.Attributes.Clear();
            output.Content.SetHtmlContent(writer.ToString());
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "CheckBoxGroup", Serialize());
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            // Copies the widget's settings into a new dictionary, so changes to the result do not
            // alter the dictionary the widget returned.
            return new Dictionary<string, object>(Widget().Serialize());
        }
    }
}
