/*
 * Renders a multi-line text input and its TextArea initialization script, or, inside a form or
 * property-grid item, hands its options to that item instead. ProcessAsync first lets the label,
 * prefix and suffix children register, then tries TryAddAsEditor. On success the element becomes a
 * settings container with suppressed output. Otherwise base processing calls WriteHtml and
 * GetInitializationScript. Both paths build the options through Serialize, from SerializeSettings
 * plus the change event in SerializeEvents.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System;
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
    /// The &lt;kendo-textarea&gt; tag: a textarea holding the value and its TextArea script.
    /// </summary>
    [HtmlTargetElement("kendo-textarea")]
    [HtmlTargetElement("textarea-editor", ParentTag = "form-item")]
    [HtmlTargetElement("textarea-editor", ParentTag = "property-grid-item")]
    public class TextAreaTagHelper : TagHelperBase, IKendoFormEditor
    {
        public TextAreaTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        /// <summary>
        /// Filled by the label child tag; written only if its dictionary has at least one key.
        /// </summary>
        [HtmlAttributeNotBound]
        public TextAreaLabelSettingsTagHelper Label { get; set; }

        [HtmlAttributeNotBound]
        public TextAreaPrefixOptionsSettingsTagHelper PrefixOptions { get; set; }

        [HtmlAttributeNotBound]
        public TextAreaSuffixOptionsSettingsTagHelper SuffixOptions { get; set; }

        public string Value { get; set; }

        public string Placeholder { get; set; }

        public bool? Enable { get; set; }

        public bool? Readonly { get; set; }

        /// <summary>
        /// Kept as a double and written as given; no range or whole-number check is made here.
        /// </summary>
        public double? Rows { get; set; }

        public double? MaxLength { get; set; }

        public double? MaxRows { get; set; }

        public string InputMode { get; set; }

        public ComponentSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public FillMode? FillMode { get; set; }

        public string OnChange { get; set; }

        public TextAreaLayoutFlow? LayoutFlow { get; set; }

        public TextAreaOverflow? Overflow { get; set; }

        public TextAreaResize? Resize { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags hand themselves over before the settings are serialized.
            await output.GetChildContentAsync();

            // Inside a form item the options go to the item and this element renders nothing.
            if (TryAddAsEditor(context))
            {
                IsSettingsContainer = true;
                output.SuppressOutput();
            }

            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Set once the options went to an enclosing form item.
        /// </summary>
        [HtmlAttributeNotBound]
        public bool IsNested { get; set; }

        /// <summary>
        /// Hands the options to the nearest editor container (a form item); false when there is none.
        /// </summary>
        public bool TryAddAsEditor(TagHelperContext context)
        {
            // Walks the context items from last to first and takes the first IEditorContainer met;
            // the remaining items are not checked.
            foreach (var item in context.Items.Reverse())
            {
                if (item.Value is IEditorContainer editorContainer)
                {
                    // IsNested is set before Serialize is called, so it is already true while the
                    // options are built.
                    IsNested = true;
                    // Because of the as-cast, a Serialize result of any other type leaves the
                    // container's options null.
                    editorContainer.EditorOptions = Serialize() as Dictionary<string, object>;
                    editorContainer.Editor = "TextArea";
                    return true;
                }
            }

            return false;
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            // The id is generated first because GenerateTag takes Id for the element.
            GenerateId(output);
            // No extra attributes are passed, so the tag carries only what GenerateTag builds from
            // the view context, id and name.
            var htmlAttributes = new Dictionary<string, object>();
            var tag = Generator.GenerateTag("textarea", ViewContext, Id, Name, htmlAttributes);
            output.TagName = "textarea";
            // A textarea needs an explicit end tag and cannot be written self-closing in HTML.
            output.TagMode = TagMode.StartTagAndEndTag;
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "TextArea", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            if (OnChange.HasValue())
            {
                // OnChange names a client function, wrapped as the handler for the change event.
                events["change"] = CreateHandler(OnChange);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            // Label, prefix and suffix options are each written only when their child tag exists
            // and serializes to at least one key.
            if (Label != null)
            {
                var label = Label.Serialize();
                if (label.Any())
                {
                    settings["label"] = label;
                }
            }

            if (PrefixOptions != null)
            {
                var prefixOptions = PrefixOptions.Serialize();
                if (prefixOptions.Any())
                {
                    settings["prefixOptions"] = prefixOptions;
                }
            }

            if (SuffixOptions != null)
            {
                var suffixOptions = SuffixOptions.Serialize();
                if (suffixOptions.Any())
                {
                    settings["suffixOptions"] = suffixOptions;
                }
            }

            if (Placeholder.HasValue())
            {
                settings["placeholder"] = Placeholder;
            }

            // Nullable flags are written whenever given, so an explicit false reaches the client.
            if (Enable.HasValue)
            {
                settings["enable"] = Enable;
            }

            if (Readonly.HasValue)
            {
                settings["readonly"] = Readonly;
            }

            if (Rows.HasValue)
            {
                settings["rows"] = Rows;
            }

            if (MaxLength.HasValue)
            {
                settings["maxLength"] = MaxLength;
            }

            if (MaxRows.HasValue)
            {
                settings["maxRows"] = MaxRows;
            }

            if (InputMode.HasValue())
            {
                settings["inputMode"] = InputMode;
            }

            if (Size.HasValue)
            {
                // Enum values are converted by their Serialize extension before being stored, so
                // the options hold the converted value rather than the enum.
                settings["size"] = Size.Value.Serialize();
            }

            if (Rounded.HasValue)
            {
                settings["rounded"] = Rounded.Value.Serialize();
            }

            if (FillMode.HasValue)
            {
                settings["fillMode"] = FillMode.Value.Serialize();
            }

            if (LayoutFlow.HasValue)
            {
                settings["layoutFlow"] = LayoutFlow.Value.Serialize();
            }

            if (Overflow.HasValue)
            {
                settings["overflow"] = Overflow.Value.Serialize();
            }

            if (Resize.HasValue)
            {
                settings["resize"] = Resize.Value.Serialize();
            }

            return settings;
        }
    }
}
