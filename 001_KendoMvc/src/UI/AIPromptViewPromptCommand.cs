/*
 * Describes one prompt command of an AIPrompt view and writes it to JSON. The Items list holds
 * child commands of the same type, so the commands form a tree that serializes recursively.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Represents a prompt command of an AIPrompt view.
    /// </summary>
    public class AIPromptViewPromptCommand : JsonObject
    {
        public AIPromptViewPromptCommand()
        {
        }

        public string Id { get; set; }

        public string Text { get; set; }

        public string Icon { get; set; }

        public AIPromptViewPromptCommandIconSettings IconSettings { get; set; } = new AIPromptViewPromptCommandIconSettings();

        public List<AIPromptViewPromptCommand> Items { get; set; } = new List<AIPromptViewPromptCommand>();

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Id.HasValue())
            {
                json["id"] = Id;
            }

            if (Text.HasValue())
            {
                json["text"] = Text;
            }

            if (Icon.HasValue())
            {
                json["icon"] = Icon;
            }

            // This is written after the plain Icon string, so non-empty icon settings win the icon
            // key.
            var iconSettingsJson = IconSettings.ToJson();
            if (iconSettingsJson.Any())
            {
                json["icon"] = iconSettingsJson;
            }

            // Each child serializes itself through this same method, so the nesting depth follows
            // the tree. An empty list adds no items key.
            if (Items.Any())
            {
                json["items"] = Items.ToJson();
            }
        }
    }
}
