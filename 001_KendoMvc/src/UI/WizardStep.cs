/*
 * Describes one wizard step as JSON: Serialize writes each set value under its client name and
 * nests the serialized buttons.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// A step of a wizard: its title, its content (inline or loaded from a URL) and its buttons.
    /// </summary>
    public class WizardStep : JsonObject
    {
        public WizardStep()
        {
            Buttons = new List<WizardStepButton>();
        }

        public string Title { get; set; }

        public string Content { get; set; }

        public string ContentUrl { get; set; }

        public string ClassName { get; set; }

        public bool? Enabled { get; set; }

        public List<WizardStepButton> Buttons { get; private set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Title.HasValue())
            {
                json["title"] = Title;
            }

            // Content and ContentUrl are checked independently, so a step with both set sends both
            // keys.
            if (Content.HasValue())
            {
                json["content"] = Content;
            }

            if (ContentUrl.HasValue())
            {
                json["contentUrl"] = ContentUrl;
            }

            if (ClassName.HasValue())
            {
                json["className"] = ClassName;
            }

            // Enabled is emitted only when set, so an explicit false is sent and null leaves the
            // key out.
            if (Enabled.HasValue)
            {
                json["enabled"] = Enabled;
            }

            // Buttons is created in the constructor, so it is never null; with no buttons the key
            // is left out.
            if (Buttons.Any())
            {
                json["buttons"] = Buttons.Select(button => button.ToJson());
            }
        }
    }
}
