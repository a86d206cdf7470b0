/*
 * Configures a chat action button and writes it into the option dictionary that is sent to the
 * client. The constructor creates both nested icon settings, so Serialize can call ToJson on them
 * without a null check. The normal icon and the loading icon follow the same rule: a plain icon
 * string wins, and the nested settings are only a fallback. Every other option is written only
 * when it is set.
 */
namespace Kendo.Mvc.UI
{
    using Extensions;
    using System.Collections.Generic;
    using System.Linq;

    public class ChatActionButtonSettings : JsonObject
    {
        public ChatActionButtonSettings()
        {
            this.IconSettings = new ChatActionButtonIconSettings();
            this.LoadingIconSettings = new ChatActionButtonLoadingIconSettings();
        }

        public ChatActionButtonIconSettings IconSettings { get; set; }

        public string Icon { get; set; }

        public string Text { get; set; }

        public ChatActionButtonLoadingIconSettings LoadingIconSettings { get; set; }

        public string LoadingIcon { get; set; }

        public string LoadingText { get; set; }

        public ButtonFillMode? FillMode { get; set; }

        public Rounded? Rounded { get; set; }

        public ComponentSize? Size { get; set; }

        public ThemeColor? ThemeColor { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // With Icon "send", json["icon"] becomes "send" and IconSettings is ignored. With Icon
            // null, an IconSettings.Name of "send" makes json["icon"] the nested dictionary
            // instead. If nothing is set, the key is left out.
            if (this.Icon?.HasValue() == true)
            {
                json["icon"] = this.Icon;
            }
            else
            {
                // IconSettings must not be null here, because ToJson is called on it whenever Icon
                // has no value.
                IDictionary<string, object> iconSettingsJson = this.IconSettings.ToJson();

                if (iconSettingsJson.Any())
                {
                    json["icon"] = iconSettingsJson;
                }
            }

            if (this.Text.HasValue())
            {
                json["text"] = this.Text;
            }

            if (this.LoadingIcon?.HasValue() == true)
            {
                json["loadingIcon"] = this.LoadingIcon;
            }
            else
            {
                // This is the same fallback as for the icon: LoadingIconSettings is used only when
                // LoadingIcon has no value, and an empty result adds no "loadingIcon" key.
                IDictionary<string, object> loadingIconSettingsJson = this.LoadingIconSettings.ToJson();

                if (loadingIconSettingsJson.Any())
                {
                    json["loadingIcon"] = loadingIconSettingsJson;
                }
            }

            if (this.LoadingText.HasValue())
            {
                json["loadingText"] = this.LoadingText;
            }

            // Each style enum goes through its Serialize extension only when it is non-null, so a
            // null value adds no key at all.
            if (this.FillMode != null)
            {
                json["fillMode"] = this.FillMode?.Serialize();
            }

            if (this.Rounded != null)
            {
                json["rounded"] = this.Rounded?.Serialize();
            }

            if (this.Size != null)
            {
                json["size"] = this.Size?.Serialize();
            }

            if (this.ThemeColor != null)
            {
                json["themeColor"] = this.ThemeColor?.Serialize();
            }
        }
    }
}
