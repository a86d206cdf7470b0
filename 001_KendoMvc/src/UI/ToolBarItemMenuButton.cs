/*
 * Describes one button of a split or drop-down toolbar item's menu as a JSON object. Serialize
 * writes only the properties that were set. The menu button has no togglable, group,
 * text-visibility or handler settings.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// One button of a toolbar item's menu (split or drop-down button).
    /// </summary>
    public class ToolBarItemMenuButton : JsonObject
    {
        /// <summary>
        /// Only icon settings and attributes are nested here, so those are the only objects the
        /// constructor creates.
        /// </summary>
        public ToolBarItemMenuButton()
        {
            IconSettings = new ToolBarItemMenuButtonIconSettings();
            HtmlAttributes = new Dictionary<string, object>();
        }

        public string Id { get; set; }

        public string Text { get; set; }

        public string Url { get; set; }

        public string Icon { get; set; }

        public ToolBarItemMenuButtonIconSettings IconSettings { get; private set; }

        public string ImageUrl { get; set; }

        public string SpriteCssClass { get; set; }

        public bool? Enable { get; set; }

        public bool? Hidden { get; set; }

        public IDictionary<string, object> HtmlAttributes { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Id.HasValue())
            {
                json["id"] = Id;
            }

            if (Text.HasValue())
            {
                json["text"] = Text;
            }

            if (Url.HasValue())
            {
                json["url"] = Url;
            }

            // The name is written first, and icon settings with any entry then overwrite "icon".
            // For example, Icon "copy" plus one icon setting leaves the settings dictionary.
            if (Icon.HasValue())
            {
                json["icon"] = Icon;
            }

            var iconSettingsJson = IconSettings.ToJson();
            if (iconSettingsJson.Count > 0)
            {
                json["icon"] = iconSettingsJson;
            }

            if (ImageUrl.HasValue())
            {
                json["imageUrl"] = ImageUrl;
            }

            if (SpriteCssClass.HasValue())
            {
                json["spriteCssClass"] = SpriteCssClass;
            }

            // Setting false is written; only null is skipped.
            if (Enable.HasValue)
            {
                json["enable"] = Enable;
            }

            if (Hidden.HasValue)
            {
                json["hidden"] = Hidden;
            }

            // Attributes are sent by reference and only when non-empty.
            if (HtmlAttributes.Any())
            {
                json["attributes"] = HtmlAttributes;
            }
        }
    }
}
