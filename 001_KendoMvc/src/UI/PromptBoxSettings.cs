/*
 * Nested option objects for the PromptBox: the action, file-select and speech-to-text buttons,
 * their icons, the file restrictions and the text messages. Each overrides Serialize to add a JSON
 * key only for values that were set, and PromptBox.Serialize includes a nested object only when
 * its ToJson result has keys. Each button accepts an icon either as a plain name string or as an
 * icon settings object, and the string wins when both are set. The plain bool Enabled on the
 * buttons is never serialized here; PromptBox reads it for the file-select and speech-to-text
 * buttons to decide whether to emit a bare true or false.
 */
namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Name and Variant are each written only when set; an object with neither serializes empty, so
    /// the owning button omits its icon key.
    /// </summary>
    public class PromptBoxActionButtonIconSettings : JsonObject
    {
        public PromptBoxActionButtonIconSettings()
        {
        }

        public string Name { get; set; }

        public IconVariant? Variant { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Name.HasValue())
            {
                json["name"] = Name;
            }

            // Variant is converted by its Serialize extension before it is stored.
            if (Variant.HasValue)
            {
                json["variant"] = Variant.Serialize();
            }
        }
    }

    /// <summary>
    /// Same shape as the action icon settings, but it feeds the action button's loadingIcon key and
    /// is used only when LoadingIcon is empty.
    /// </summary>
    public class PromptBoxActionButtonLoadingIconSettings : JsonObject
    {
        public PromptBoxActionButtonLoadingIconSettings()
        {
        }

        public string Name { get; set; }

        public IconVariant? Variant { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Name.HasValue())
            {
                json["name"] = Name;
            }

            if (Variant.HasValue)
            {
                json["variant"] = Variant.Serialize();
            }
        }
    }

    public class PromptBoxActionButtonSettings : JsonObject
    {
        /// <summary>
        /// Creates both icon settings objects because Serialize reads them without a null check
        /// whenever the matching string is empty.
        /// </summary>
        public PromptBoxActionButtonSettings()
        {
            Enabled = true;
            IconSettings = new PromptBoxActionButtonIconSettings();
            LoadingIconSettings = new PromptBoxActionButtonLoadingIconSettings();
        }

        /// <summary>
        /// Not written by Serialize; Enable below is the nullable flag that becomes the enable key.
        /// </summary>
        public bool Enabled { get; set; }

        public bool? Enable { get; set; }

        public ButtonFillMode? FillMode { get; set; }

        public PromptBoxActionButtonIconSettings IconSettings { get; set; }

        public string Icon { get; set; }

        public PromptBoxActionButtonLoadingIconSettings LoadingIconSettings { get; set; }

        public string LoadingIcon { get; set; }

        public Rounded? Rounded { get; set; }

        public ComponentSize? Size { get; set; }

        public ThemeColor? ThemeColor { get; set; }

        /// <summary>
        /// Keys are added in a fixed order but only for set values; an action button left at its
        /// defaults serializes empty and disappears from the PromptBox options.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Enable.HasValue)
            {
                json["enable"] = Enable;
            }

            if (FillMode.HasValue)
            {
                json["fillMode"] = FillMode.Serialize();
            }

            // The string form takes precedence: with Icon "send" and IconSettings.Name "x", only
            // "icon": "send" is written and IconSettings is ignored.
            if (Icon.HasValue())
            {
                json["icon"] = Icon;
            }
            else
            {
                var iconJson = IconSettings.ToJson();
                if (iconJson.Any())
                {
                    json["icon"] = iconJson;
                }
            }

            // Same precedence for the loading icon: LoadingIconSettings is consulted only when
            // LoadingIcon has no value.
            if (LoadingIcon.HasValue())
            {
                json["loadingIcon"] = LoadingIcon;
            }
            else
            {
                var loadingIconJson = LoadingIconSettings.ToJson();
                if (loadingIconJson.Any())
                {
                    json["loadingIcon"] = loadingIconJson;
                }
            }

            if (Rounded.HasValue)
            {
                json["rounded"] = Rounded.Serialize();
            }

            if (Size.HasValue)
            {
                json["size"] = Size.Serialize();
            }

            if (ThemeColor.HasValue)
            {
                json["themeColor"] = ThemeColor.Serialize();
            }
        }
    }

    /// <summary>
    /// Icon options for the file-select button, serialized only when its Icon string is empty.
    /// </summary>
    public class PromptBoxFileSelectButtonIconSettings : JsonObject
    {
        public PromptBoxFileSelectButtonIconSettings()
        {
        }

        public string Name { get; set; }

        public IconVariant? Variant { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Name.HasValue())
            {
                json["name"] = Name;
            }

            if (Variant.HasValue)
            {
                json["variant"] = Variant.Serialize();
            }
        }
    }

    /// <summary>
    /// File limits nested under restrictions; the owning button drops the whole object when neither
    /// limit is set.
    /// </summary>
    public class PromptBoxFileSelectButtonRestrictionsSettings : JsonObject
    {
        public PromptBoxFileSelectButtonRestrictionsSettings()
        {
        }

        public string[] AllowedExtensions { get; set; }

        public double? MaxFileSize { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // Checked against null rather than emptiness, so an empty array is still written as
            // allowedExtensions.
            if (AllowedExtensions != null)
            {
                json["allowedExtensions"] = AllowedExtensions;
            }

            if (MaxFileSize.HasValue)
            {
                json["maxFileSize"] = MaxFileSize;
            }
        }
    }

    public class PromptBoxFileSelectButtonSettings : JsonObject
    {
        /// <summary>
        /// Enabled starts false, so PromptBox emits no fileSelectButton key until it is switched on
        /// or another option is set.
        /// </summary>
        public PromptBoxFileSelectButtonSettings()
        {
            Enabled = false;
            Restrictions = new PromptBoxFileSelectButtonRestrictionsSettings();
            IconSettings = new PromptBoxFileSelectButtonIconSettings();
        }

        public bool Enabled { get; set; }

        public string Accept { get; set; }

        public bool? Enable { get; set; }

        public bool? Multiple { get; set; }

        public PromptBoxFileSelectButtonRestrictionsSettings Restrictions { get; set; }

        public ButtonFillMode? FillMode { get; set; }

        public PromptBoxFileSelectButtonIconSettings IconSettings { get; set; }

        public string Icon { get; set; }

        public Rounded? Rounded { get; set; }

        public ComponentSize? Size { get; set; }

        public ThemeColor? ThemeColor { get; set; }

        /// <summary>
        /// Follows the action button's pattern without the loading icon, and adds accept, multiple
        /// and the nested restrictions.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Accept.HasValue())
            {
                json["accept"] = Accept;
            }

            if (Enable.HasValue)
            {
                json["enable"] = Enable;
            }

            if (Multiple.HasValue)
            {
                json["multiple"] = Multiple;
            }

            // Restrictions is read without a null check, so it must not be set to null.
            var restrictionsJson = Restrictions.ToJson();
            if (restrictionsJson.Any())
            {
                json["restrictions"] = restrictionsJson;
            }

            if (FillMode.HasValue)
            {
                json["fillMode"] = FillMode.Serialize();
            }

            if (Icon.HasValue())
            {
                json["icon"] = Icon;
            }
            else
            {
                var iconJson = IconSettings.ToJson();
                if (iconJson.Any())
                {
                    json["icon"] = iconJson;
                }
            }

            if (Rounded.HasValue)
            {
                json["rounded"] = Rounded.Serialize();
            }

            if (Size.HasValue)
            {
                json["size"] = Size.Serialize();
            }

            if (ThemeColor.HasValue)
            {
                json["themeColor"] = ThemeColor.Serialize();
            }
        }
    }

    /// <summary>
    /// Text overrides; each string is written only when it has a value, and PromptBox omits the
    /// messages key when none has one.
    /// </summary>
    public class PromptBoxMessagesSettings : JsonObject
    {
        public PromptBoxMessagesSettings()
        {
        }

        public string Placeholder { get; set; }

        public string ActionButton { get; set; }

        public string ActionButtonLoading { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Placeholder.HasValue())
            {
                json["placeholder"] = Placeholder;
            }

            if (ActionButton.HasValue())
            {
                json["actionButton"] = ActionButton;
            }

            if (ActionButtonLoading.HasValue())
            {
                json["actionButtonLoading"] = ActionButtonLoading;
            }
        }
    }

    /// <summary>
    /// Icon options for the speech-to-text button, used only when its Icon string is empty.
    /// </summary>
    public class PromptBoxSpeechToTextButtonIconSettings : JsonObject
    {
        public PromptBoxSpeechToTextButtonIconSettings()
        {
        }

        public string Name { get; set; }

        public IconVariant? Variant { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Name.HasValue())
            {
                json["name"] = Name;
            }

            if (Variant.HasValue)
            {
                json["variant"] = Variant.Serialize();
            }
        }
    }

    public class PromptBoxSpeechToTextButtonSettings : JsonObject
    {
        /// <summary>
        /// Enabled starts true, unlike the file-select button, so PromptBox writes
        /// speechToTextButton: false only when it is turned off with nothing else set.
        /// </summary>
        public PromptBoxSpeechToTextButtonSettings()
        {
            Enabled = true;
            IconSettings = new PromptBoxSpeechToTextButtonIconSettings();
        }

        public bool Enabled { get; set; }

        public bool? Enable { get; set; }

        public bool? Continuous { get; set; }

        public string Lang { get; set; }

        public bool? InterimResults { get; set; }

        public double? MaxAlternatives { get; set; }

        public ButtonFillMode? FillMode { get; set; }

        public PromptBoxSpeechToTextButtonIconSettings IconSettings { get; set; }

        public string Icon { get; set; }

        public Rounded? Rounded { get; set; }

        public ComponentSize? Size { get; set; }

        public ThemeColor? ThemeColor { get; set; }

        /// <summary>
        /// Enable becomes the enable key, while the Enabled flag set in the constructor is left for
        /// PromptBox to read.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Enable.HasValue)
            {
                json["enable"] = Enable;
            }

            if (Continuous.HasValue)
            {
                json["continuous"] = Continuous;
            }

            // Lang, Continuous, InterimResults and MaxAlternatives are passed through unchanged;
            // MaxAlternatives stays a double and is not converted to an integer.
            if (Lang.HasValue())
            {
                json["lang"] = Lang;
            }

            if (InterimResults.HasValue)
            {
                json["interimResults"] = InterimResults;
            }

            if (MaxAlternatives.HasValue)
            {
                json["maxAlternatives"] = MaxAlternatives;
            }

            if (FillMode.HasValue)
            {
                json["fillMode"] = FillMode.Serialize();
            }

            // Same string-over-object precedence as the other buttons.
            if (Icon.HasValue())
            {
                json["icon"] = Icon;
            }
            else
            {
                var iconJson = IconSettings.ToJson();
                if (iconJson.Any())
                {
                    json["icon"] = iconJson;
                }
            }

            if (Rounded.HasValue)
            {
                json["rounded"] = Rounded.Serialize();
            }

            if (Size.HasValue)
            {
                json["size"] = Size.Serialize();
            }

            if (ThemeColor.HasValue)
            {
                json["themeColor"] = ThemeColor.Serialize();
            }
        }
    }
}
