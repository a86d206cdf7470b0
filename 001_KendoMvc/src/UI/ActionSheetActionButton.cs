/*
 * Describes one action button of the ActionSheet footer (text, icon, disabled state, click handler
 * and styling) and writes the options that are set to the JSON object the ActionSheet places under
 * actionButtons.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// One action button of the ActionSheet footer.
    /// </summary>
    public class ActionSheetActionButton : JsonObject
    {
        /// <summary>
        /// Both nested objects are created here, so Serialize can call ToJson and HasValue on them
        /// from the first use.
        /// </summary>
        public ActionSheetActionButton()
        {
            IconSettings = new ActionSheetActionButtonIconSettings();
            Click = new ClientHandlerDescriptor();
        }

        public string Text { get; set; }

        public string Icon { get; set; }

        public ActionSheetActionButtonIconSettings IconSettings { get; set; }

        public string IconClass { get; set; }

        public bool? Disabled { get; set; }

        public ClientHandlerDescriptor Click { get; set; }

        public ComponentSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public ButtonFillMode? FillMode { get; set; }

        public ThemeColor? ThemeColor { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Text.HasValue())
            {
                json["text"] = Text;
            }

            if (Icon.HasValue())
            {
                json["icon"] = Icon;
            }

            // This runs after the Icon string, so icon settings with any entry replace it under
            // the same icon key. With Icon set and empty settings, the string is kept.
            var iconSettingsJson = IconSettings.ToJson();
            if (iconSettingsJson.Count > 0)
            {
                json["icon"] = iconSettingsJson;
            }

            if (IconClass.HasValue())
            {
                json["iconClass"] = IconClass;
            }

            // Disabled is written whenever set, so false is sent explicitly.
            if (Disabled.HasValue)
            {
                json["disabled"] = Disabled;
            }

            // The default descriptor is left out until HasValue() reports a handler.
            if (Click.HasValue())
            {
                json["click"] = Click;
            }

            if (Size.HasValue)
            {
                json["size"] = Size.Serialize();
            }

            if (Rounded.HasValue)
            {
                json["rounded"] = Rounded.Serialize();
            }

            if (FillMode.HasValue)
            {
                json["fillMode"] = FillMode.Serialize();
            }

            if (ThemeColor.HasValue)
            {
                json["themeColor"] = ThemeColor.Serialize();
            }
        }
    }
}
