/*
 * Holds the options of one chip in a chip list. As a JsonObject, it writes them into the
 * dictionary given to its Serialize override. An icon string takes precedence over the icon
 * settings object, and every other option is added only when it is set or non-empty.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class ChipListItem : JsonObject
    {
        public ChipListItem()
        {
            // Created here so Serialize can call ToJson without a null check, unless a caller sets
            // it to null.
            IconSettings = new ChipListItemIconSettings();
        }

        public ChipListItemIconSettings IconSettings { get; set; }

        public string Icon { get; set; }

        public string IconClass { get; set; }

        public string AvatarClass { get; set; }

        public string Label { get; set; }

        public bool? Selected { get; set; }

        public bool? Enabled { get; set; }

        public IDictionary<string, object> HtmlAttributes { get; set; }
        public ChipThemeColor? ThemeColor { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // A null Icon fails the "== true" test and falls through to the settings object.
            if (Icon?.HasValue() == true)
            {
                json["icon"] = Icon;
            }
            else
            {
                var icon = IconSettings.ToJson();
                // Settings with no entries add no "icon" key.
                if (icon.Any())
                {
                    json["icon"] = icon;
                }
            }

            if (IconClass.HasValue())
            {
                json["iconClass"] = IconClass;
            }

            if (AvatarClass.HasValue())
            {
                json["avatarClass"] = AvatarClass;
            }

            if (Label.HasValue())
            {
                json["label"] = Label;
            }

            if (Selected != null)
            {
                json["selected"] = Selected;
            }

            if (Enabled != null)
            {
                json["enabled"] = Enabled;
            }

            // Written under the key "attributes" rather than the property name. A null or empty
            // dictionary leaves the key out.
            if (HtmlAttributes != null && HtmlAttributes.Any())
            {
                json["attributes"] = HtmlAttributes;
            }

            if (ThemeColor.HasValue)
            {
                // The theme color is converted through its Serialize extension. For example, Error
                // becomes "error".
                json["themeColor"] = ThemeColor.Value.Serialize();
            }
        }

    }
}
