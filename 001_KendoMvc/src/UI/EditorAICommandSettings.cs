/*
 * Describes one AI command and serializes it, with its nested commands, into a plain dictionary.
 * Serialize calls itself on each item, so a command tree of any depth becomes nested "items"
 * lists.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// An AI command of the prompt: its id, text, prompt and icon, and the commands nested in it.
    /// </summary>
    public class EditorAICommandSettings
    {
        public EditorAICommandSettings()
        {
            IconSettings = new EditorAICommandSettingsIconSettings();
            Items = new List<EditorAICommandSettings>();
        }

        public string Id { get; set; }

        public string Text { get; set; }

        public string Prompt { get; set; }

        public string Icon { get; set; }

        public EditorAICommandSettingsIconSettings IconSettings { get; private set; }

        public List<EditorAICommandSettings> Items { get; private set; }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Id.HasValue())
            {
                settings["id"] = Id;
            }

            if (Text.HasValue())
            {
                settings["text"] = Text;
            }

            if (Prompt.HasValue())
            {
                // The prompt is wrapped in a ClientHandlerDescriptor, so it is passed as a handler
                // name rather than as literal prompt text.
                settings["prompt"] = new ClientHandlerDescriptor { HandlerName = Prompt };
            }

            // The icon settings win over the icon name.
            var icon = IconSettings.Serialize();
            if (icon.Any())
            {
                settings["icon"] = icon;
            }
            else if (Icon.HasValue())
            {
                settings["icon"] = Icon;
            }

            if (Items.Any())
            {
                // Select is lazy, so nested commands are serialized when the sequence is
                // enumerated rather than at this line; an empty list omits "items".
                settings["items"] = Items.Select(item => item.Serialize());
            }

            return settings;
        }
    }
}
