/*
 * Renders a text input and the script that turns it into a NumericTextBox. When the tag sits
 * inside a form item or property grid item, it passes its options to that item instead and renders
 * nothing. ProcessAsync awaits the child content first, so the label, prefix and suffix child tags
 * have attached themselves, and then TryAddAsEditor searches context.Items for an
 * IEditorContainer. If one is found, the element is marked as a settings container and its output
 * is suppressed; otherwise the base ProcessAsync goes on with WriteHtml and
 * GetInitializationScript. SerializeSettings builds the options dictionary that both paths use,
 * leaving out every option that was not given.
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
    /// The &lt;kendo-numerictextbox&gt; tag: a text input and its NumericTextBox script.
    /// </summary>
    [HtmlTargetElement("kendo-numerictextbox")]
    [HtmlTargetElement("numerictextbox-editor", ParentTag = "form-item")]
    [HtmlTargetElement("numerictextbox-editor", ParentTag = "property-grid-item")]
    public class NumericTextBoxTagHelper : TagHelperBase, IKendoFormEditor
    {
        public NumericTextBoxTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        [HtmlAttributeNotBound]
        public NumericTextBoxLabelSettingsTagHelper Label { get; set; }

        [HtmlAttributeNotBound]
        public NumericTextBoxPrefixOptionsSettingsTagHelper PrefixOptions { get; set; }

        [HtmlAttributeNotBound]
        public NumericTextBoxSuffixOptionsSettingsTagHelper SuffixOptions { get; set; }

        public double? Value { get; set; }

        public double? Min { get; set; }

        public double? Max { get; set; }

        public double? Step { get; set; }

        public string Format { get; set; }

        public int? Decimals { get; set; }

        public string Culture { get; set; }

        public string Placeholder { get; set; }

        public bool? Spinners { get; set; }

        public bool? Enable { get; set; }

        public bool? Readonly { get; set; }

        public ComponentSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public FillMode? FillMode { get; set; }

        public string OnChange { get; set; }

        public string OnSpin { get; set; }

        public string UpArrowText { get; set; }

        public string DownArrowText { get; set; }

        public double? Factor { get; set; }

        public bool? RestrictDecimals { get; set; }

        public bool? Round { get; set; }

        public bool? SelectOnFocus { get; set; }

        public string InputMode { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags hand themselves over before the settings are serialized.
            await output.GetChildContentAsync();

            // Inside a form item the options go to the item and this element renders nothing.
            if (TryAddAsEditor(context))
            {
                // Set before the base call runs, so that call sees this element as a holder of
                // settings rather than a widget of its own.
                IsSettingsContainer = true;
                // SuppressOutput drops the tag and its content, so no input appears in the page
                // for the nested editor.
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
            // Items are visited from the last entry backwards, and the first IEditorContainer
            // found ends the search; other entries are passed over.
            foreach (var item in context.Items.Reverse())
            {
                if (item.Value is IEditorContainer editorContainer)
                {
                    IsNested = true;
                    // Serialize runs here, after the child tags have been awaited, so the
                    // container also gets the label and affix options.
                    editorContainer.EditorOptions = Serialize() as Dictionary<string, object>;
                    // The widget name tells the container which editor the options belong to.
                    editorContainer.Editor = "NumericTextBox";
                    return true;
                }
            }

            // No container was found, so the caller leaves the output alone and a standalone
            // widget is rendered.
            return false;
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);
            var htmlAttributes = new Dictionary<string, object>();
            // The input is always written with type text, whatever the options say.
            htmlAttributes["type"] = "text";
            if (Value.HasValue)
            {
                // Formatting with the invariant culture keeps the decimal point fixed. A Value of
                // 1234.5 is written as "1234.5" even when the request culture would write
                // "1234,5".
                htmlAttributes["value"] = Value.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

            var tag = Generator.GenerateTag("input", ViewContext, Id, Name, htmlAttributes);
            output.TagName = "input";
            // An input is a void element, hence the self-closing mode.
            output.TagMode = TagMode.SelfClosing;
            output.Content.Clear();
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "NumericTextBox", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            if (OnChange.HasValue())
            {
                // CreateHandler turns the attribute text into the value stored under the event
                // name; unset handlers add no key.
                events["change"] = CreateHandler(OnChange);
            }

            if (OnSpin.HasValue())
            {
                events["spin"] = CreateHandler(OnSpin);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            // Each child settings object is written only when it exists and its own Serialize
            // returned at least one key, so an empty label tag adds nothing.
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

            if (Value.HasValue)
            {
                // The value goes into the options and also into the value attribute written by
                // WriteHtml.
                settings["value"] = Value;
            }

            if (Min.HasValue)
            {
                settings["min"] = Min;
            }

            if (Max.HasValue)
            {
                settings["max"] = Max;
            }

            if (Step.HasValue)
            {
                settings["step"] = Step;
            }

            if (Format.HasValue())
            {
                settings["format"] = Format;
            }

            if (Decimals.HasValue)
            {
                settings["decimals"] = Decimals;
            }

            if (Culture.HasValue())
            {
                settings["culture"] = Culture;
            }

            if (Placeholder.HasValue())
            {
                settings["placeholder"] = Placeholder;
            }

            if (Spinners.HasValue)
            {
                // Booleans are written whenever they were given, false included. So spinners set
                // to false reaches the options as false rather than being left out.
                settings["spinners"] = Spinners;
            }

            if (Enable.HasValue)
            {
                settings["enable"] = Enable;
            }

            if (Readonly.HasValue)
            {
                settings["readonly"] = Readonly;
            }

            if (Size.HasValue)
            {
                // Size, Rounded and FillMode are written through their Serialize extension rather
                // than as the enum value itself.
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

            if (UpArrowText.HasValue())
            {
                settings["upArrowText"] = UpArrowText;
            }

            if (DownArrowText.HasValue())
            {
                settings["downArrowText"] = DownArrowText;
            }

            if (Factor.HasValue)
            {
                settings["factor"] = Factor;
            }

            if (RestrictDecimals.HasValue)
            {
                settings["restrictDecimals"] = RestrictDecimals;
            }

            if (Round.HasValue)
            {
                settings["round"] = Round;
            }

            if (SelectOnFocus.HasValue)
            {
                settings["selectOnFocus"] = SelectOnFocus;
            }

            if (InputMode.HasValue())
            {
                settings["inputMode"] = InputMode;
            }

            return settings;
        }
    }
}
