/*
 * Renders a kendo-wizard tag as an empty div that carries the generated id, and builds the client
 * Wizard script. Its child tags supply the steps, messages, stepper and validate-forms settings
 * through the unbound properties. SerializeSettings folds each of these into the options only when
 * it yields something, and SerializeEvents adds the handlers given as attributes.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Rendering;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The &lt;kendo-wizard&gt; tag: a div and its initialization script with the steps, messages,
    /// stepper and form validation settings its child tags hand over.
    /// </summary>
    [HtmlTargetElement("kendo-wizard")]
    [RestrictChildren("wizard-steps", "messages", "stepper", "validate-forms")]
    public class WizardTagHelper : TagHelperBase
    {
        public WizardTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        [HtmlAttributeNotBound]
        public WizardStepsTagHelper Steps { get; set; }

        [HtmlAttributeNotBound]
        public WizardMessagesSettingsTagHelper Messages { get; set; }

        [HtmlAttributeNotBound]
        public WizardStepperSettingsTagHelper Stepper { get; set; }

        [HtmlAttributeNotBound]
        public WizardValidateFormsSettingsTagHelper ValidateForms { get; set; }

        public string ContentPosition { get; set; }

        public bool? LoadOnDemand { get; set; }

        public bool? ReloadOnSelect { get; set; }

        public string OnActivate { get; set; }

        public string OnContentLoad { get; set; }

        public string OnDone { get; set; }

        public string OnError { get; set; }

        public string OnReset { get; set; }

        public string OnSelect { get; set; }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);

            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            output.Content.Clear();
            // The id is set straight on the output rather than through the generator, so no name
            // attribute is added here.
            output.Attributes.SetAttribute("id", Id);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "Wizard", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            // Only the handlers given as attributes are written, each wrapped by CreateHandler.
            var events = new Dictionary<string, object>();

            if (OnActivate.HasValue())
            {
                events["activate"] = CreateHandler(OnActivate);
            }

            if (OnContentLoad.HasValue())
            {
                events["contentLoad"] = CreateHandler(OnContentLoad);
            }

            if (OnDone.HasValue())
            {
                events["done"] = CreateHandler(OnDone);
            }

            if (OnError.HasValue())
            {
                events["error"] = CreateHandler(OnError);
            }

            if (OnReset.HasValue())
            {
                events["reset"] = CreateHandler(OnReset);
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

            if (ContentPosition.HasValue())
            {
                settings["contentPosition"] = ContentPosition;
            }

            // An explicit false is written; an unset flag leaves its key out.
            if (LoadOnDemand.HasValue)
            {
                settings["loadOnDemand"] = LoadOnDemand;
            }

            if (ReloadOnSelect.HasValue)
            {
                settings["reloadOnSelect"] = ReloadOnSelect;
            }

            if (ValidateForms != null)
            {
                // enabled="false" turns validation off; otherwise the options, or true when none.
                var validateForms = ValidateForms.Serialize();
                if (ValidateForms.Enabled == false)
                {
                    settings["validateForms"] = false;
                }
                else
                {
                    // For example, a validate-forms tag with nothing set gives validateForms:
                    // true. With enabled="false" it gives false, even if other options were set.
                    // With any options set and enabled not false, it gives their dictionary.
                    settings["validateForms"] = validateForms.Any() ? validateForms : (object)true;
                }
            }

            if (Messages != null)
            {
                var messages = Messages.Serialize();
                // Empty messages or stepper settings add no key.
                if (messages.Any())
                {
                    settings["messages"] = messages;
                }
            }

            if (Stepper != null)
            {
                var stepper = Stepper.Serialize();
                if (stepper.Any())
                {
                    settings["stepper"] = stepper;
                }
            }

            if (Steps != null && Steps.Any())
            {
                // Each step contributes the dictionary from its own Serialize; with no steps, or
                // an empty collection, the key is left out.
                settings["steps"] = Steps.Select(step => step.Serialize());
            }

            return settings;
        }
    }
}
