using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// A menu button of a connection's edit tool (a split button's menu); only what is set is written.
    /// </summary>
    public class DiagramConnectionEditableSettingsToolMenuButton
    {
        public string Id { get; set; }

        public string Text { get; set; }

        public string Icon { get; set; }

        public string Url { get; set; }

        public bool? Enable { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            DiagramConnectionEditableSettingsToolButton.Add(settings, "id", Id);
            DiagramConnectionEditableSettingsToolButton.Add(settings, "text", Text);
            DiagramConnectionEditableSettingsToolButton.Add(settings, "icon", Icon);
            DiagramConnectionEditableSettingsToolButton.Add(settings, "url", Url);
            if (Enable.HasValue)
            {
                settings["enable"] = Enable;
            }

            return settings;
        }
    }
}
