/*
 * Describes one BottomNavigation item and writes the options that were set into the JSON
 * dictionary the parent puts under "items".
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// One item of the BottomNavigation.
    /// </summary>
    public class BottomNavigationItem : JsonObject
    {
        public BottomNavigationItem()
        {
            IconSettings = new BottomNavigationItemIconSettings();
            // IconSettings and Data start non-null and empty, so Serialize can read them directly,
            // and it leaves them out until something is set.
            Data = new Dictionary<string, object>();
        }

        public string Text { get; set; }

        public string Icon { get; set; }

        public BottomNavigationItemIconSettings IconSettings { get; set; }

        public string Url { get; set; }

        public bool? Selected { get; set; }

        public bool? Enabled { get; set; }

        public string CssClass { get; set; }

        public IDictionary<string, object> Data { get; set; }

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

            // When the icon settings produce any key, they replace the plain Icon string under the
            // same "icon" key. For example, Icon "home" with IconSettings.Name "star" writes {
            // name: "star" }.
            var iconSettingsJson = IconSettings.ToJson();
            if (iconSettingsJson.Count > 0)
            {
                json["icon"] = iconSettingsJson;
            }

            if (Url.HasValue())
            {
                json["url"] = Url;
            }

            if (Selected.HasValue)
            {
                json["selected"] = Selected;
            }

            if (Enabled.HasValue)
            {
                json["enabled"] = Enabled;
            }

            if (CssClass.HasValue())
            {
                json["cssClass"] = CssClass;
            }

            // Data goes out as the same dictionary reference, and only when it has entries.
            if (Data.Any())
            {
                json["data"] = Data;
            }
        }
    }
}
