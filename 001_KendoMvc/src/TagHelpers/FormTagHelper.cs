/*
 * Renders a form element marked with data-role "form" and its id, and builds the client
 * initialization script. Child tags attach items, grid, messages, validation summary and smart
 * paste to this helper's properties. SerializeSettings combines them with the attribute options on
 * top of the base settings, adding each one only when it is set. SerializeEvents maps the five
 * event attributes to client handlers. Each form item serializes itself, with groups nesting their
 * own items.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Rendering;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The &lt;kendo-form&gt; tag: a form element and its initialization script with the items,
    /// grid, messages, validation summary and smart paste settings its child tags hand over.
    /// </summary>
    [HtmlTargetElement("kendo-form")]
    [RestrictChildren("form-items", "grid", "messages", "validation-summary", "form-smart-paste")]
    public class FormTagHelper : TagHelperBase
    {
        public FormTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        /// <summary>
        /// Set by a form-items tag only when no form item encloses that tag; a group's items go to
        /// the group instead.
        /// </summary>
        [HtmlAttributeNotBound]
        public FormItemsTagHelper Items { get; set; }

        /// <summary>
        /// Set by a grid tag only when no form item encloses it, following the same rule as Items.
        /// </summary>
        [HtmlAttributeNotBound]
        public FormGridSettingsTagHelper Grid { get; set; }

        [HtmlAttributeNotBound]
        public FormMessagesSettingsTagHelper Messages { get; set; }

        [HtmlAttributeNotBound]
        public FormValidationSummarySettingsTagHelper ValidationSummary { get; set; }

        [HtmlAttributeNotBound]
        public FormSmartPasteTagHelper SmartPaste { get; set; }

        /// <summary>
        /// The object whose members fill the form's fields.
        /// </summary>
        public object FormData { get; set; }

        public string Layout { get; set; }

        public string Orientation { get; set; }

        public string ButtonsTemplate { get; set; }

        public bool? Focused { get; set; }

        /// <summary>
        /// Written through Size.Value.Serialize().
        /// </summary>
        public ComponentSize? Size { get; set; }

        public string OnValidate { get; set; }

        public string OnValidateField { get; set; }

        public string OnChange { get; set; }

        public string OnSubmit { get; set; }

        public string OnClear { get; set; }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);

            // Like the HTML helper: a form element marked for the client, carrying the id only.
            output.TagName = "form";
            output.TagMode = TagMode.StartTagAndEndTag;
            // Clearing the content keeps the child tags' output out of the form element.
            output.Content.Clear();
            output.Attributes.SetAttribute("data-role", "form");
            // SetAttribute replaces any id attribute already on the output with Id.
            output.Attributes.SetAttribute("id", Id);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "Form", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            // Only events with a handler name are included; with none set, the dictionary is
            // empty.
            var events = new Dictionary<string, object>();

            if (OnValidate.HasValue())
            {
                events["validate"] = CreateHandler(OnValidate);
            }

            if (OnValidateField.HasValue())
            {
                events["validateField"] = CreateHandler(OnValidateField);
            }

            if (OnChange.HasValue())
            {
                events["change"] = CreateHandler(OnChange);
            }

            if (OnSubmit.HasValue())
            {
                events["submit"] = CreateHandler(OnSubmit);
            }

            if (OnClear.HasValue())
            {
                events["clear"] = CreateHandler(OnClear);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            // The base settings come first, so keys written below overwrite base entries with the
            // same name.
            var settings = base.SerializeSettings();

            if (FormData != null)
            {
                // The object is stored as it is; it is not converted here.
                settings["formData"] = FormData;
            }

            if (Items != null && Items.Any())
            {
                // Select is lazy, so each item's Serialize runs when the sequence is enumerated,
                // not at this point.
                settings["items"] = Items.Select(item => item.Serialize());
            }

            if (Layout.HasValue())
            {
                settings["layout"] = Layout;
            }

            if (Grid != null)
            {
                var grid = Grid.Serialize();
                // Grid, like messages below, is written only when it serializes to at least one
                // entry.
                if (grid.Any())
                {
                    settings["grid"] = grid;
                }
            }

            if (Orientation.HasValue())
            {
                settings["orientation"] = Orientation;
            }

            if (Messages != null)
            {
                var messages = Messages.Serialize();
                if (messages.Any())
                {
                    settings["messages"] = messages;
                }
            }

            if (ValidationSummary != null)
            {
                var validationSummary = ValidationSummary.Serialize();
                // Checked for null rather than for entries, so an empty validation summary
                // dictionary is still written.
                if (validationSummary != null)
                {
                    settings["validationSummary"] = validationSummary;
                }
            }

            if (SmartPaste != null)
            {
                // Written whenever the tag is present, even without form fields. In that case the
                // value is an empty dictionary.
                settings["smartPaste"] = SmartPaste.Serialize();
            }

            if (ButtonsTemplate.HasValue())
            {
                settings["buttonsTemplate"] = ButtonsTemplate;
            }

            if (Focused.HasValue)
            {
                settings["focused"] = Focused;
            }

            if (Size.HasValue)
            {
                settings["size"] = Size.Value.Serialize();
            }

            return settings;
        }
    }
}
