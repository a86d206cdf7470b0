/*
 * Describes one action shown with an AIPrompt output and builds its JSON by adding an icon object
 * and a button type to the settings produced by the base class.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Represents an output action of the AIPrompt.
    /// </summary>
    public class AIPromptOutputAction : OutputActionBase
    {
        public AIPromptOutputAction()
        {
            IconSettings = new AIPromptOutputActionIconSettings();
        }

        /// <summary>
        /// Chains to the parameterless constructor first so IconSettings exists, then stores the
        /// command as its serialized string.
        /// </summary>
        public AIPromptOutputAction(OutputActionType command) : this()
        {
            Command = command.Serialize();
        }

        public AIPromptOutputActionIconSettings IconSettings { get; }

        /// <summary>
        /// The button type of the action, sent as "type".
        /// </summary>
        public ItemType? OutputActionType { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var json = SerializeSettings();

            // The icon object is added only when its JSON holds at least one entry.
            var icon = IconSettings.ToJson();
            if (icon.Any())
            {
                json["icon"] = icon;
            }

            if (OutputActionType.HasValue)
            {
                json["type"] = OutputActionType.Value.Serialize();
            }

            return json;
        }
    }
}
