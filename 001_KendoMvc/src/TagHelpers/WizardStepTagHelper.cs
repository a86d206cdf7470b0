/*
 * Models a wizard-step tag, which renders nothing and only collects the step's options for the
 * wizard. AddSelfToParent adds the step to the enclosing wizard-steps collection found in the
 * context. Serialize builds the step's dictionary from its attributes and from the content, icon
 * and buttons child tags that fill the unbound properties.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// A &lt;wizard-step&gt;: its title, its content (a nested wizard-step-content or a URL),
    /// its icon and its buttons.
    /// </summary>
    [HtmlTargetElement("wizard-step", ParentTag = "wizard-steps")]
    [RestrictChildren("wizard-step-content", "wizard-step-buttons", "icon")]
    [SuppressTagRendering]
    public class WizardStepTagHelper : TagHelperCollectionItemBase
    {
        [HtmlAttributeNotBound]
        public WizardStepContentTagHelper Content { get; set; }

        [HtmlAttributeNotBound]
        public WizardStepButtonsTagHelper Buttons { get; set; }

        [HtmlAttributeNotBound]
        public WizardStepIconSettingsTagHelper IconSettings { get; set; }

        public string Title { get; set; }

        public string ContentUrl { get; set; }

        public string ClassName { get; set; }

        public bool? Enabled { get; set; }

        public string Icon { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Without a wizard-steps entry in the context, the step is attached nowhere and is
            // left out of the wizard.
            if (context.Items.TryGetValue(typeof(WizardStepsTagHelper), out var steps))
            {
                (steps as WizardStepsTagHelper).Add(this);
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Title.HasValue())
            {
                settings["title"] = Title;
            }

            // Inline content is taken from the nested content tag only when it has text.
            // ContentUrl goes out under its own key, so both can be present.
            if (Content != null && Content.Content.HasValue())
            {
                settings["content"] = Content.Content;
            }

            if (ContentUrl.HasValue())
            {
                settings["contentUrl"] = ContentUrl;
            }

            if (ClassName.HasValue())
            {
                settings["className"] = ClassName;
            }

            if (Enabled.HasValue)
            {
                settings["enabled"] = Enabled;
            }

            if (Icon.HasValue())
            {
                settings["icon"] = Icon;
            }

            // The icon tag's settings win over the icon attribute.
            if (IconSettings != null)
            {
                var icon = IconSettings.Serialize();
                // For example, icon="check" together with an icon tag that serializes to options
                // ends with the options; an icon tag that serializes empty leaves "check".
                if (icon.Any())
                {
                    settings["icon"] = icon;
                }
            }

            if (Buttons != null && Buttons.Any())
            {
                // One serialized entry per button; with no buttons tag, or an empty one, the key
                // is left out.
                settings["buttons"] = Buttons.Select(button => button.Serialize());
            }

            return settings;
        }
    }
}
