/*
 * Renders a rating as a self-closing input plus a Rating initialization script. Inside a form
 * item, it instead passes its serialized options to the enclosing editor container and suppresses
 * its own output. ProcessAsync awaits the children, tries TryAddAsEditor, and then lets the base
 * class write the input and script. Settings are emitted only for properties that were set, and
 * the label takes either an object or a single boolean.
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
    /// The &lt;kendo-rating&gt; tag: an input and its Rating script.
    /// </summary>
    [HtmlTargetElement("kendo-rating")]
    [HtmlTargetElement("rating-editor", ParentTag = "form-item")]
    public class RatingTagHelper : TagHelperBase, IKendoFormEditor
    {
        public RatingTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        /// <summary>
        /// Not bound from an attribute; SerializeSettings reads it and skips it when it is null.
        /// </summary>
        [HtmlAttributeNotBound]
        public RatingLabelSettingsTagHelper Label { get; set; }

        public double? Value { get; set; }

        public double? Min { get; set; }

        public double? Max { get; set; }

        public string Precision { get; set; }

        public string Selection { get; set; }

        public bool? Enabled { get; set; }

        public bool? Readonly { get; set; }

        public string OnChange { get; set; }

        public string OnSelect { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags hand themselves over before the settings are serialized.
            await output.GetChildContentAsync();

            // A successful editor hand-off marks the tag as a settings container and drops its
            // markup, and base.ProcessAsync still runs afterwards.
            if (TryAddAsEditor(context))
            {
                IsSettingsContainer = true;
                output.SuppressOutput();
            }

            await base.ProcessAsync(context, output);
        }

        [HtmlAttributeNotBound]
        public bool IsNested { get; set; }

        /// <summary>
        /// In a form item, hands the options to it as its editor instead of rendering.
        /// </summary>
        public bool TryAddAsEditor(TagHelperContext context)
        {
            // Searches the context items in reverse and uses the first IEditorContainer it meets;
            // IsNested is set before Serialize, so the options are built in the nested state.
            foreach (var item in context.Items.Reverse())
            {
                if (item.Value is IEditorContainer editorContainer)
                {
                    IsNested = true;
                    editorContainer.EditorOptions = Serialize() as Dictionary<string, object>;
                    editorContainer.Editor = "Rating";
                    return true;
                }
            }

            return false;
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);
            // The input is self-closing and its content is cleared, so the child tags leave no
            // markup of their own.
            var htmlAttributes = new Dictionary<string, object>();
            var tag = Generator.GenerateTag("input", ViewContext, Id, Name, htmlAttributes);
            output.TagName = "input";
            output.TagMode = TagMode.SelfClosing;
            output.Content.Clear();
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "Rating", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            if (OnChange.HasValue())
            {
                events["change"] = CreateHandler(OnChange);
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

            if (Label != null)
            {
                // A label with settings is written as an object. One whose Serialize is empty but
                // whose Enabled is set becomes that bare boolean, for example label: false;
                // otherwise there is no label key.
                var label = Label.Serialize();
                if (label.Any())
                {
                    settings["label"] = label;
                }
                else if (Label.Enabled.HasValue)
                {
                    settings["label"] = Label.Enabled;
                }
            }

            // Value, Min and Max pass through as given, each only when it is set.
            if (Value.HasValue)
            {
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

            // Precision and Selection are passed on as the strings given, without being checked
            // against any list of values.
            if (Precision.HasValue())
            {
                settings["precision"] = Precision;
            }

            if (Selection.HasValue())
            {
                settings["selection"] = Selection;
            }

            if (Enabled.HasValue)
            {
                settings["enabled"] = Enabled;
            }

            // Readonly and Enabled are written whenever they are set, so an explicit false is
            // kept.
            if (Readonly.HasValue)
            {
                settings["readonly"] = Readonly;
            }

            return settings;
        }
    }
}
