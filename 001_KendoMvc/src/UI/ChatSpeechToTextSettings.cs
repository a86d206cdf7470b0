/*
 * Configures the chat's speech-to-text button: recognition options and the button's look.
 * Serialize writes each option only when it is set. The icon comes from a plain string or, when
 * that is empty, from a nested icon settings object. The fill mode, rounding, size and theme color
 * enums are converted through their Serialize extensions.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    public class ChatSpeechToTextSettings : JsonObject
    {
        public ChatSpeechToTextSettings()
        {
            this.Enabled = true;

            // Created up front so Serialize can read it when no Icon string is set.
            this.IconSettings = new ChatSpeechToTextIconSettings();
        }

        public bool Enabled { get; set; }
        public bool? Enable { get; set; }

        public string Lang { get; set; }

        public bool? Continuous { get; set; }

        public bool? InterimResults { get; set; }

        public double? MaxAlternatives { get; set; }

        public ChatSpeechToTextIconSettings IconSettings { get; set; }

        public string Icon { get; set; }

        public ButtonFillMode? FillMode { get; set; }

        public Rounded? Rounded { get; set; }

        public ComponentSize? Size { get; set; }

        public ThemeColor? ThemeColor { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {

            if (this.Enable != null)
            {
                // Of the two enable flags, only this nullable one is written, and only when it is
                // non-null.
                json["enable"] = Enable;
            }

            if (Lang.HasValue())
            {
                json["lang"] = Lang;
            }

            if (this.Continuous != null)
            {
                json["continuous"] = Continuous;
            }

            if (this.InterimResults != null)
            {
                json["interimResults"] = InterimResults;
            }

            if (this.MaxAlternatives != null)
            {
                // Written as a double exactly as given, with no rounding or range check.
                json["maxAlternatives"] = MaxAlternatives;
            }

            // The Icon string takes precedence: with Icon set, any IconSettings values are
            // ignored. Otherwise, the nested dictionary fills the same key only if it has entries.
            if (Icon.HasValue())
            {
                json["icon"] = Icon;
            }
            else
            {
                var iconSettingsJson = IconSettings.ToJson();
                if (iconSettingsJson.Any())
                {
                    json["icon"] = iconSettingsJson;
                }
            }

            // Each appearance enum is emitted only when chosen and is converted by its Serialize
            // extension.
            if (this.FillMode != null)
            {
                json["fillMode"] = FillMode.Serialize();
            }

            if (this.Rounded != null)
            {
                json["rounded"] = Rounded.Serialize();
            }

            if (this.Size != null)
            {
                json["size"] = Size.Serialize();
            }

            if (this.ThemeColor != null)
            {
                json["themeColor"] = ThemeColor.Serialize();
            }
        }
    }
}
