using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the configuration of an item in the toolbar of the TaskBoard.
    /// </summary>
    public class TaskBoardToolbarSettingsItem : JsonObject
    {
        /// <summary>
        /// Creates an instance of the <see cref="TaskBoardToolbarSettingsItem"/> class.
        /// </summary>
        public TaskBoardToolbarSettingsItem()
        {
            // HtmlAttributes and IconSettings start non-null so Serialize can call Any() and
            // ToJson() on them without extra checks; assigning null to HtmlAttributes makes
            // Serialize throw.
            HtmlAttributes = new Dictionary<string, object>();
            IconSettings = new TaskBoardToolbarItemIconSettings();
        }

        /// <summary>
        /// Configures the type of the toolbar item.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Configures the overflow setting of the toolbar item.
        /// </summary>
        public string Overflow { get; set; }

        /// <summary>
        /// Configures the callback to invoke on toolbar item click.
        /// </summary>
        public string Click { get; set; }

        /// <summary>
        /// Configures the name of the built-in toolbar command that needs to be run on click.
        /// </summary>
        public string Command { get; set; }

        /// <summary>
        /// Configures the options of the built-in toolbar command that needs to be run on click.
        /// </summary>
        public string Options { get; set; }

        /// <summary>
        /// Configures the name of the toolbar item. Predefined built-in toolbar items can be configured with their name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Configures whether the button can be toggled.
        /// </summary>
        public bool? Togglable { get; set; }

        /// <summary>
        /// Configures the text of the toolbar item.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Configures the rendering template of the toolbar item.
        /// </summary>
        public string Template { get; set; }

        /// <summary>
        /// Configures the id of the element which holds the rendering template of the toolbar item.
        /// </summary>
        public string TemplateId { get; set; }

        /// <summary>
        /// Configures the name of the JavaScript function which renders the toolbar item.
        /// </summary>
        public string TemplateHandler { get; set; }

        /// <summary>
        /// Configures whether the text of the toolbar item is shown.
        /// </summary>
        public string ShowText { get; set; }

        /// <summary>
        /// Configures whether the toolbar item is primary.
        /// </summary>
        public bool? Primary { get; set; }

        /// <summary>
        /// Sets additional HTML attributes for the toolbar item.
        /// </summary>
        public IDictionary<string, object> HtmlAttributes { get; set; }

        /// <summary>
        /// Configures whether the toolbar item is enabled.
        /// </summary>
        public bool? Enable { get; set; }

        /// <summary>
        /// Configures whether the toolbar item is hidden.
        /// If both hidden and overflow configurations are set, the item is not visible.
        /// </summary>
        public bool? Hidden { get; set; }

        /// <summary>
        /// Configures whether the items has a sprite image.
        /// </summary>
        public string SpriteCssClass { get; set; }

        /// <summary>
        /// Configures whether the item has an image.
        /// </summary>
        public string ImageUrl { get; set; }

        /// <summary>
        /// Configures whether the icon of the toolbar item is shown.
        /// </summary>
        public string ShowIcon { get; set; }

        /// <summary>
        /// Specifies the visual settings for toolbar item icon.
        /// </summary>
        public TaskBoardToolbarItemIconSettings IconSettings { get; set; }

        /// <summary>
        /// Configures the icon of the toolbar item. Accepts any of the supported Kendo UI sprite icon names.
        /// When IconSettings is configured, it's priority is higher in determining the rendered output.
        /// </summary>
        public string Icon { get; set; }

        /// <summary>
        /// Configures the id of the TaskBoard toolbar item.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Writes only the options that were set, so the client falls back to its own defaults for
        /// the rest; unset strings and null booleans produce no key at all.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Type.HasValue())
            {
                json["type"] = Type;
            }

            if (Overflow.HasValue())
            {
                json["overflow"] = Overflow;
            }

            if (Click.HasValue())
            {
                json["click"] = Click;
            }

            if (Command.HasValue())
            {
                json["command"] = Command;
            }

            if (Options.HasValue())
            {
                json["options"] = Options;
            }

            if (Name.HasValue())
            {
                json["name"] = Name;
            }

            // Nullable flags are written whenever set, so an explicit false still reaches the
            // client instead of being dropped.
            if (Togglable.HasValue)
            {
                json["togglable"] = Togglable;
            }

            if (Text.HasValue())
            {
                json["text"] = Text;
            }

            // Only one template source is written, in this order of precedence: TemplateId, then
            // the inline Template, then TemplateHandler. Setting TemplateId hides the other two.
            if (!System.String.IsNullOrEmpty(TemplateId))
            {
                // Emitted as a handler so the client reads the template markup from the element
                // with this id at runtime, e.g. TemplateId "tpl" gives jQuery('#tpl').html().
                json["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = $"jQuery('#{TemplateId}').html()"
                };
            }
            else if (!System.String.IsNullOrEmpty(Template))
            {
                json["template"] = Template;
            }
            else if (!System.String.IsNullOrEmpty(TemplateHandler))
            {
                json["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = TemplateHandler
                };
            }

            if (ShowText.HasValue())
            {
                json["showText"] = ShowText;
            }

            if (Primary.HasValue)
            {
                json["primary"] = Primary;
            }

            // An empty dictionary is skipped so no empty "attributes" object is sent.
            if (HtmlAttributes.Any())
            {
                json["attributes"] = HtmlAttributes;
            }

            if (Enable.HasValue)
            {
                json["enable"] = Enable;
            }

            if (Hidden.HasValue)
            {
                json["hidden"] = Hidden;
            }

            if (SpriteCssClass.HasValue())
            {
                json["spriteCssClass"] = SpriteCssClass;
            }

            if (ImageUrl.HasValue())
            {
                json["imageUrl"] = ImageUrl;
            }

            if (ShowIcon.HasValue())
            {
                json["showIcon"] = ShowIcon;
            }

            // Icon settings take priority over the plain Icon name; the name is used only when the
            // settings serialize to nothing, which is the case for the default instance unless it
            // sets something.
            var items = IconSettings?.ToJson();

            if (items != null && items.Any())
            {
                json["icon"] = items;
            }
            else if (Icon.HasValue())
            {
                json["icon"] = Icon;
            }

            if (Id.HasValue())
            {
                json["id"] = Id;
            }
        }
    }
}
