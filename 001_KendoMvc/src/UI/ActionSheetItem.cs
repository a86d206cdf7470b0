/*
 * Holds one action sheet item's options and writes only the ones that are set into the dictionary
 * that Serialize receives. The constructor creates the icon settings and the click handler up
 * front because Serialize reads both without null checks. The nullable options are left out when
 * unset, so an explicit false for Disabled is still written.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// One item of the ActionSheet.
    /// </summary>
    public class ActionSheetItem : JsonObject
    {
        public ActionSheetItem()
        {
            IconSettings = new ActionSheetItemIconSettings();
            Click = new ClientHandlerDescriptor();
        }

        public string Text { get; set; }

        public string Description { get; set; }

        public string Icon { get; set; }

        public ActionSheetItemIconSettings IconSettings { get; set; }

        public string IconClass { get; set; }

        public string IconColor { get; set; }

        public double? IconSize { get; set; }

        public bool? Disabled { get; set; }

        public ActionSheetItemGroup? Group { get; set; }

        public ClientHandlerDescriptor Click { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Text.HasValue())
            {
                json["text"] = Text;
            }

            if (Description.HasValue())
            {
                json["description"] = Description;
            }

            if (Icon.HasValue())
            {
                json["icon"] = Icon;
            }

            // When the icon settings yield any entries, they replace the plain Icon string under
            // the same "icon" key. For example, Icon "home" together with a settings Name writes
            // the settings dictionary, not "home".
            var iconSettingsJson = IconSettings.ToJson();
            if (iconSettingsJson.Count > 0)
            {
                json["icon"] = iconSettingsJson;
            }

            if (IconClass.HasValue())
            {
                json["iconClass"] = IconClass;
            }

            if (IconColor.HasValue())
            {
                json["iconColor"] = IconColor;
            }

            if (IconSize.HasValue)
            {
                json["iconSize"] = IconSize;
            }

            if (Disabled.HasValue)
            {
                json["disabled"] = Disabled;
            }

            if (Group.HasValue)
            {
                // Group goes through the nullable Serialize extension, so Top is written as "top"
                // and Bottom as "bottom".
                json["group"] = Group.Serialize();
            }

            if (Click.HasValue())
            {
                json["click"] = Click;
            }
        }
    }
}
