/*
 * Writes the options of the ActionSheet header's start button into the dictionary that Serialize
 * receives and leaves out any that are not set. The constructor fills IconSettings and Click so
 * that Serialize can read them without null checks.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The start button of the ActionSheet header.
    /// </summary>
    public class ActionSheetStartButtonSettings : JsonObject
    {
        public ActionSheetStartButtonSettings()
        {
            IconSettings = new ActionSheetStartButtonIconSettings();
            Click = new ClientHandlerDescriptor();
        }

        public string Icon { get; set; }

        public ActionSheetStartButtonIconSettings IconSettings { get; set; }

        public ClientHandlerDescriptor Click { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Icon.HasValue())
            {
                json["icon"] = Icon;
            }

            // Non-empty icon settings overwrite the plain Icon string under the shared "icon" key,
            // so the settings dictionary wins when both are given.
            var iconSettingsJson = IconSettings.ToJson();
            if (iconSettingsJson.Count > 0)
            {
                json["icon"] = iconSettingsJson;
            }

            if (Click.HasValue())
            {
                json["click"] = Click;
            }
        }
    }
}
