/*
 * Describes one button inside a toolbar button group as a JSON object. Serialize writes only the
 * properties that were set. The icon is chosen between a name and icon settings, with the name
 * taking priority. Icon settings, click and toggle handlers and attributes are always created by
 * the constructor and are written only when they carry content.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// One button of a toolbar button group item.
    /// </summary>
    public class ToolBarItemButton : JsonObject
    {
        /// <summary>
        /// Nested objects are created here so Serialize needs no null checks for them.
        /// </summary>
        public ToolBarItemButton()
        {
            IconSettings = new ToolBarItemButtonIconSettings();
            Click = new ClientHandlerDescriptor();
            Toggle = new ClientHandlerDescriptor();
            HtmlAttributes = new Dictionary<string, object>();
        }

        public string Id { get; set; }

        public string Text { get; set; }

        public string Url { get; set; }

        public string Icon { get; set; }

        public ToolBarItemButtonIconSettings IconSettings { get; private set; }

        public string ImageUrl { get; set; }

        public string SpriteCssClass { get; set; }

        public bool? Togglable { get; set; }

        public bool? Selected { get; set; }

        public string Group { get; set; }

        public bool? Enable { get; set; }

        public bool? Hidden { get; set; }

        public ShowIn? ShowText { get; set; }

        public ShowIn? ShowIcon { get; set; }

        public ClientHandlerDescriptor Click { get; set; }

        public ClientHandlerDescriptor Toggle { get; set; }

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

            // An icon name wins over the icon settings.
            var iconSettingsJson = IconSettings.ToJson();
            // For example, Icon "save" plus settings with one entry gives "icon": "save". With
            // Icon unset, the settings dictionary is sent. With neither set, there is no "icon"
            // key.
            if (Icon.HasValue())
            {
                json["icon"] = Icon;
            }
            else if (iconSettingsJson.Count > 0)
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

            // Nullable flags: true and false are both written; only null is skipped, so the client
            // default applies.
            if (Togglable.HasValue)
            {
                json["togglable"] = Togglable;
            }

            if (Selected.HasValue)
            {
                json["selected"] = Selected;
            }

            if (Group.HasValue())
            {
                json["group"] = Group;
            }

            if (Enable.HasValue)
            {
                json["enable"] = Enable;
            }

            if (Hidden.HasValue)
            {
                json["hidden"] = Hidden;
            }

            // ShowText and ShowIcon go through their own Serialize mapping rather than ToString.
            if (ShowText.HasValue)
            {
                json["showText"] = ShowText.Serialize();
            }

            if (ShowIcon.HasValue)
            {
                json["showIcon"] = ShowIcon.Serialize();
            }

            // The handler descriptors themselves are stored, and only when HasValue reports a
            // handler.
            if (Click.HasValue())
            {
                json["click"] = Click;
            }

            if (Toggle.HasValue())
            {
                json["toggle"] = Toggle;
            }

            // The attributes dictionary is placed by reference and only when it has at least one
            // entry.
            if (HtmlAttributes.Any())
            {
                json["attributes"] = HtmlAttributes;
            }
        }
    }
}
