/*
 * Describes one tool of the default connection edit toolbar and writes it into the dictionary that
 * JsonObject hands to Serialize. Click and MenuButtons are created with the object and have no
 * setter, so they are never null; callers fill them in place. Each value reaches the output only
 * when it is set.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// A tool of the default connection edit toolbar ("edit", "delete" or a custom one) with its
    /// menu buttons; only what is set is written.
    /// </summary>
    public class DiagramConnectionDefaultsEditableSettingsTool : JsonObject
    {
        public string Name { get; set; }

        public string Text { get; set; }

        public string Type { get; set; }

        public string Icon { get; set; }

        public ClientHandlerDescriptor Click { get; } = new ClientHandlerDescriptor();

        public List<DiagramConnectionDefaultsEditableSettingsToolMenuButton> MenuButtons { get; } = new List<DiagramConnectionDefaultsEditableSettingsToolMenuButton>();

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Name.HasValue())
            {
                json["name"] = Name;
            }
            if (Text.HasValue())
            {
                json["text"] = Text;
            }
            if (Type.HasValue())
            {
                json["type"] = Type;
            }
            if (Icon.HasValue())
            {
                json["icon"] = Icon;
            }
            if (Click.HasValue())
            {
                json["click"] = Click;
            }
            if (MenuButtons.Any())
            {
                // Menu buttons are converted with ToJson, and an empty list writes no
                // "menuButtons" key.
                json["menuButtons"] = MenuButtons.ToJson();
            }
        }
    }
}
