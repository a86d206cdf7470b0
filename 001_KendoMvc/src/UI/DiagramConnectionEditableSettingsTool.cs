/*
 * Describes one tool of a connection's edit toolbar and turns it into a dictionary for the client.
 * String options go through the button class's shared Add helper, which skips values that fail
 * HasValue. Click, Buttons and MenuButtons are created with the object and never replaced, so they
 * need no null check. Buttons and menu buttons are each serialized by their own Serialize into
 * lists.
 */
using System.Collections.Generic;
using System.Linq;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// One tool of a connection's edit toolbar ("edit", "delete" or a custom one) with its buttons
    /// and menu buttons; only what is set is written.
    /// </summary>
    public class DiagramConnectionEditableSettingsTool
    {
        public string Name { get; set; }

        public string Text { get; set; }

        public string Type { get; set; }

        public string Icon { get; set; }

        public ClientHandlerDescriptor Click { get; } = new ClientHandlerDescriptor();

        public List<DiagramConnectionEditableSettingsToolButton> Buttons { get; } = new List<DiagramConnectionEditableSettingsToolButton>();

        public List<DiagramConnectionEditableSettingsToolMenuButton> MenuButtons { get; } = new List<DiagramConnectionEditableSettingsToolMenuButton>();

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            DiagramConnectionEditableSettingsToolButton.Add(settings, "name", Name);
            DiagramConnectionEditableSettingsToolButton.Add(settings, "text", Text);
            DiagramConnectionEditableSettingsToolButton.Add(settings, "type", Type);
            DiagramConnectionEditableSettingsToolButton.Add(settings, "icon", Icon);
            if (Click.HasValue())
            {
                settings["click"] = Click;
            }
            if (Buttons.Any())
            {
                // Select with ToList keeps the order in which buttons were added, and an empty
                // list writes no "buttons" key.
                settings["buttons"] = Buttons.Select(button => button.Serialize()).ToList();
            }
            if (MenuButtons.Any())
            {
                settings["menuButtons"] = MenuButtons.Select(button => button.Serialize()).ToList();
            }

            return settings;
        }
    }
}
