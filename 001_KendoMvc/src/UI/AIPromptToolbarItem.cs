/*
 * Describes one AIPrompt toolbar button (its icon, click handler, theme color, type, fill mode and
 * rounding) and writes the options that are set to JSON.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Represents a toolbar item of the AIPrompt.
    /// </summary>
    public class AIPromptToolbarItem : JsonObject
    {
        public AIPromptToolbarItem()
        {
        }

        public string Icon { get; set; }

        public AIPromptToolbarItemIconSettings IconSettings { get; set; } = new AIPromptToolbarItemIconSettings();

        public ClientHandlerDescriptor Click { get; set; } = new ClientHandlerDescriptor();

        public ThemeColor? ThemeColor { get; set; }

        public ItemType? Type { get; set; }

        public ButtonFillMode? FillMode { get; set; }

        public Rounded? Rounded { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Icon.HasValue())
            {
                json["icon"] = Icon;
            }

            // This runs after the plain Icon string, so a non-empty icon settings object replaces
            // it under the same icon key. With Icon set and the settings left empty, the string
            // stays.
            var iconSettingsJson = IconSettings.ToJson();
            if (iconSettingsJson.Any())
            {
                json["icon"] = iconSettingsJson;
            }

            // Click starts as an empty descriptor and is sent only when HasValue() reports that a
            // handler was set.
            if (Click.HasValue())
            {
                json["click"] = Click;
            }

            // The enum options are added only when set, and each is converted by its Serialize
            // extension.
            if (ThemeColor.HasValue)
            {
                json["themeColor"] = ThemeColor.Serialize();
            }

            if (Type.HasValue)
            {
                json["type"] = Type.Serialize();
            }

            if (FillMode.HasValue)
            {
                json["fillMode"] = FillMode.Serialize();
            }

            if (Rounded.HasValue)
            {
                json["rounded"] = Rounded.Serialize();
            }
        }
    }
}
