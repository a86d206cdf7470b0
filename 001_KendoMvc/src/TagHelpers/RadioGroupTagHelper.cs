/*
 * Renders a radio group as a ul plus a RadioGroup initialization script. Inside a form item, it
 * instead passes its serialized options to the enclosing editor container and renders nothing.
 * ProcessAsync runs the child tags first, then tries the editor route, then hands over to the base
 * class, which writes the markup and script through WriteHtml, GetInitializationScript and the
 * Serialize overrides. Settings and events are emitted only for properties that were given a
 * value.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Rendering;
    using Kendo.Mvc.SharedSettings.Interfaces;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The &lt;kendo-radiogroup&gt; tag (a list element and its script, the radios given by
    /// kendo-radiogroup-items), or &lt;radiogroup-editor&gt; in a form item.
    /// </summary>
    [HtmlTargetElement("kendo-radiogroup")]
    [HtmlTargetElement("radiogroup-editor", ParentTag = "form-item")]
    [RestrictChildren("kendo-radiogroup-items")]
    public class RadioGroupTagHelper : TagHelperBase, IKendoFormEditor
    {
        public RadioGroupTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        /// <summary>
        /// Set to true once the options have been handed to a form item's editor container.
        /// </summary>
        [HtmlAttributeNotBound]
        public bool IsNested { get; set; }

        [HtmlAttributeNotBound]
        public RadioGroupItemsTagHelper Items { get; set; }

        public bool? Enabled { get; set; }

        public RadioGroupLabelPosition? LabelPosition { get; set; }

        public RadioGroupLayout? Layout { get; set; }

        public string Value { get; set; }

        public string OnChange { get; set; }

        public string OnFocus { get; set; }

        public string OnSelect { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Awaiting the children first lets them fill Items, which no attribute binds, before
            // the options are serialized.
            await output.GetChildContentAsync();

            // When the editor route succeeds, the tag produces no markup of its own, and
            // base.ProcessAsync still runs with IsSettingsContainer set.
            if (TryAddAsEditor(context))
            {
                IsSettingsContainer = true;
                output.SuppressOutput();
            }

            await base.ProcessAsync(context, output);
        }

        public bool TryAddAsEditor(TagHelperContext context)
        {
            // Walks the context items in reverse and stops at the first IEditorContainer found;
            // with none, it returns false and the widget renders normally.
            foreach (var item in context.Items.Reverse())
            {
                if (item.Value is IEditorContainer editorContainer)
                {
                    // IsNested is set before Serialize runs, so serialization already sees the
                    // nested state.
                    IsNested = true;
                    editorContainer.EditorOptions = Serialize() as Dictionary<string, object>;
                    editorContainer.Editor = "RadioGroup";
                    return true;
                }
            }

            return false;
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);

            // The ul keeps no child markup; the radios reach the widget only through the items
            // setting.
            var htmlAttributes = new Dictionary<string, object> { { "data-role", "radiogroup" } };
            var tag = Generator.GenerateTag("ul", ViewContext, Id, Name, htmlAttributes);
            output.TagName = "ul";
            output.TagMode = TagMode.StartTagAndEndTag;
            output.Content.Clear();
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "RadioGroup", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            if (OnChange.HasValue())
            {
                events["change"] = CreateHandler(OnChange);
            }

            if (OnFocus.HasValue())
            {
                events["focus"] = CreateHandler(OnFocus);
            }

            if (OnSelect.HasValue())
            {
                events["select"] = CreateHandler(OnSelect);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            // Nullable settings are written whenever they are set, so Enabled false still appears
            // as enabled: false, while unset ones are left out.
            if (Enabled.HasValue)
            {
                settings["enabled"] = Enabled;
            }

            if (LabelPosition.HasValue)
            {
                settings["labelPosition"] = LabelPosition.Value.Serialize();
            }

            if (Layout.HasValue)
            {
                settings["layout"] = Layout.Value.Serialize();
            }

            if (Value.HasValue())
            {
                settings["value"] = Value;
            }

            // Items is written as a lazy Select, so each item is serialized when the settings are
            // enumerated; it is left out when Items is null or empty.
            if (Items != null && Items.Any())
            {
                settings["items"] = Items.Select(item => item.Serialize());
            }

            return settings;
        }
    }
}
