/*
 * Renders a masked text box as an input element plus its client initialization script, or, inside
 * a form item or property grid item, gives its options to that container instead. ProcessAsync
 * runs the child content first so that the prefix-options, suffix-options and label child tags can
 * set PrefixOptions, SuffixOptions and Label; the suffix-options tag, for one, finds this helper
 * under its type key in the context items. It then looks for an editor container before the base
 * processing runs, which uses WriteHtml and GetInitializationScript. Both the nested path and the
 * script call the same Serialize, so an option set here reaches either target the same way.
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
    /// The &lt;kendo-maskedtextbox&gt; tag: an input and its MaskedTextBox script, with prefix and suffix options.
    /// </summary>
    [HtmlTargetElement("kendo-maskedtextbox")]
    [HtmlTargetElement("maskedtextbox-editor", ParentTag = "form-item")]
    [HtmlTargetElement("maskedtextbox-editor", ParentTag = "property-grid-item")]
    public class MaskedTextBoxTagHelper : TagHelperBase, IKendoFormEditor
    {
        public MaskedTextBoxTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        [HtmlAttributeNotBound]
        public MaskedTextBoxPrefixOptionsSettingsTagHelper PrefixOptions { get; set; }

        [HtmlAttributeNotBound]
        public MaskedTextBoxSuffixOptionsSettingsTagHelper SuffixOptions { get; set; }

        public string Value { get; set; }

        public string Mask { get; set; }

        public string PromptChar { get; set; }

        public string Culture { get; set; }

        public bool? ClearPromptChar { get; set; }

        public bool? UnmaskOnPost { get; set; }

        public bool? Enable { get; set; }

        public bool? Readonly { get; set; }

        public string InputMode { get; set; }

        public ComponentSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public FillMode? FillMode { get; set; }

        public string OnChange { get; set; }

        public IDictionary<char, string> Rules { get; set; }

        [HtmlAttributeNotBound]
        public MaskedTextBoxLabelSettingsTagHelper Label { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags hand themselves over before the settings are serialized.
            await output.GetChildContentAsync();

            // Inside a form item the options go to the item and this element renders nothing.
            if (TryAddAsEditor(context))
            {
                IsSettingsContainer = true;
                // Suppressing output drops the element from the page, so a nested editor writes no
                // input of its own and its options live only in the container.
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
            // The context items are walked in reverse of their enumeration order, so a container
            // met later in that order is chosen first; the search stops at the first
            // IEditorContainer found.
            foreach (var item in context.Items.Reverse())
            {
                if (item.Value is IEditorContainer editorContainer)
                {
                    IsNested = true;
                    // Serialize runs here, after the child tags have attached, so the prefix,
                    // suffix and label options are part of the container's EditorOptions.
                    editorContainer.EditorOptions = Serialize() as Dictionary<string, object>;
                    // The string names the widget for the container that receives these options.
                    editorContainer.Editor = "MaskedTextBox";
                    return true;
                }
            }

            // False leaves the tag to write its own input and script in the base processing.
            return false;
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);
            var htmlAttributes = new Dictionary<string, object>();
            // Only null is skipped here, unlike SerializeSettings, which uses HasValue, so an
            // empty Value still gives an empty value attribute.
            if (Value != null)
            {
                htmlAttributes["value"] = Value;
            }

            // The generated tag carries the id and name; its attributes are merged into the
            // output, which becomes a self-closing input with its content cleared.
            var tag = Generator.GenerateTag("input", ViewContext, Id, Name, htmlAttributes);
            output.TagName = "input";
            output.TagMode = TagMode.SelfClosing;
            output.Content.Clear();
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "MaskedTextBox", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            // A change handler is added only when OnChange is set, so the events dictionary may
            // stay empty.
            if (OnChange.HasValue())
            {
                events["change"] = CreateHandler(OnChange);
            }

            return events;
        }

        /// <summary>
        /// Each option is written only when it was set, so unset options are absent from the output
        /// rather than sent as null.
        /// </summary>
        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            // Prefix and suffix options are added only when their own serialization yields at
            // least one key; for example, a suffix-options tag with only separator set to false
            // gives separator false and is added, while an empty suffix-options tag adds nothing.
            if (PrefixOptions != null)
            {
                var prefixOptionsSettings = PrefixOptions.Serialize();
                if (prefixOptionsSettings.Any())
                {
                    settings["prefixOptions"] = prefixOptionsSettings;
                }
            }

            if (SuffixOptions != null)
            {
                var suffixOptionsSettings = SuffixOptions.Serialize();
                if (suffixOptionsSettings.Any())
                {
                    settings["suffixOptions"] = suffixOptionsSettings;
                }
            }

            if (Value.HasValue())
            {
                settings["value"] = Value;
            }

            if (Mask.HasValue())
            {
                settings["mask"] = Mask;
            }

            if (PromptChar.HasValue())
            {
                settings["promptChar"] = PromptChar;
            }

            if (Culture.HasValue())
            {
                settings["culture"] = Culture;
            }

            if (ClearPromptChar.HasValue)
            {
                settings["clearPromptChar"] = ClearPromptChar;
            }

            if (UnmaskOnPost.HasValue)
            {
                settings["unmaskOnPost"] = UnmaskOnPost;
            }

            if (Enable.HasValue)
            {
                settings["enable"] = Enable;
            }

            if (Readonly.HasValue)
            {
                settings["readonly"] = Readonly;
            }

            if (InputMode.HasValue())
            {
                settings["inputMode"] = InputMode;
            }

            if (Size.HasValue)
            {
                // The enum values are turned into their serialized form before being stored,
                // unlike the booleans, which are stored as they are.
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

            // The rules dictionary is passed on as it is, keyed by mask character; an empty
            // dictionary is still written because only null is skipped.
            if (Rules != null)
            {
                settings["rules"] = Rules;
            }

            // The label, like the prefix and suffix, is written only when its serialization has at
            // least one key.
            if (Label != null)
            {
                var labelSettings = Label.Serialize();
                if (labelSettings.Any())
                {
                    settings["label"] = labelSettings;
                }
            }

            return settings;
        }
    }
}
