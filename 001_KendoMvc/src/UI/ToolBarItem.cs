/*
 * Describes one toolbar entry as a JSON object for the client. Serialize writes each property only
 * when it was set. Nested objects, namely the icon settings, click and toggle handlers,
 * attributes, menu buttons and group buttons, are always created by the constructor. They are
 * written only when they carry content. A nullable flag set to false is still written, because
 * only an unset flag is skipped.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// One item of the ToolBar: a button, a split or drop-down button, a button group, a separator or a spacer.
    /// </summary>
    public class ToolBarItem : JsonObject
    {
        /// <summary>
        /// Every nested object is created up front so Serialize can call HasValue, Any and ToJson
        /// on them without null checks.
        /// </summary>
        public ToolBarItem()
        {
            IconSettings = new ToolBarItemIconSettings();
            Click = new ClientHandlerDescriptor();
            Toggle = new ClientHandlerDescriptor();
            HtmlAttributes = new Dictionary<string, object>();
            MenuButtons = new List<ToolBarItemMenuButton>();
            Buttons = new List<ToolBarItemButton>();
        }

        public CommandType? Type { get; set; }

        public string Id { get; set; }

        public string Text { get; set; }

        public string Url { get; set; }

        public string Icon { get; set; }

        public ToolBarItemIconSettings IconSettings { get; private set; }

        public string ImageUrl { get; set; }

        public string SpriteCssClass { get; set; }

        public bool? Togglable { get; set; }

        public bool? Selected { get; set; }

        public string Group { get; set; }

        public bool? Enable { get; set; }

        public bool? Hidden { get; set; }

        public ShowIn? ShowText { get; set; }

        public ShowIn? ShowIcon { get; set; }

        public ShowInOverflowPopup? Overflow { get; set; }

        public ClientHandlerDescriptor Click { get; set; }

        public ClientHandlerDescriptor Toggle { get; set; }

        public string Template { get; set; }

        public IDictionary<string, object> HtmlAttributes { get; set; }

        public List<ToolBarItemMenuButton> MenuButtons { get; private set; }

        public List<ToolBarItemButton> Buttons { get; private set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Type.HasValue)
            {
                // The command type goes through its own Serialize mapping rather than ToString.
                json["type"] = Type.Serialize();
            }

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

            // Icon and IconSettings share the "icon" key. The name is written first, and non-empty
            // icon settings then replace it. For example, Icon "save" with settings that serialize
            // to one entry ends with the settings dictionary under "icon".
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

            // A flag set to false is written as false. Only a flag left null is omitted, leaving
            // the client default.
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

            if (ShowText.HasValue)
            {
                json["showText"] = ShowText.Serialize();
            }

            if (ShowIcon.HasValue)
            {
                json["showIcon"] = ShowIcon.Serialize();
            }

            if (Overflow.HasValue)
            {
                json["overflow"] = Overflow.Serialize();
            }

            // The descriptor object itself is stored, not a string. It is written only when
            // HasValue reports a handler.
            if (Click.HasValue())
            {
                json["click"] = Click;
            }

            if (Toggle.HasValue())
            {
                json["toggle"] = Toggle;
            }

            if (Template.HasValue())
            {
                json["template"] = Template;
            }

            // The attributes dictionary is stored by reference under "attributes", not copied.
            if (HtmlAttributes.Any())
            {
                json["attributes"] = HtmlAttributes;
            }

            if (MenuButtons.Any())
            {
                // Each list is written only when it holds at least one entry; an item with no menu
                // or group buttons sends neither key.
                json["menuButtons"] = MenuButtons.ToJson();
            }

            if (Buttons.Any())
            {
                json["buttons"] = Buttons.ToJson();
            }
        }
    }
}
