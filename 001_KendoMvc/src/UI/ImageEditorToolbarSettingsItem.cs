using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// One toolbar item sent to the client. Only properties that were set are written, so an item
    /// with nothing set serializes to an empty dictionary.
    /// </summary>
    public class ImageEditorToolbarSettingsItem:JsonObject
    {
        /// <summary>
        /// IconSettings is read without a null check in Serialize whenever Icon is empty, so it
        /// must not be replaced with null.
        /// </summary>
        public ImageEditorToolbarSettingsItem()
        {
            IconSettings = new ImageEditorToolbarItemIconSettings();
            HtmlAttributes = new Dictionary<string, Object>();
            Click = new ClientHandlerDescriptor();
        }

        /// <summary>
        /// Gets or sets the client-side handler invoked when the item is clicked.
        /// </summary>
        public ClientHandlerDescriptor Click { get; set; } = new ClientHandlerDescriptor();

        /// <summary>
        /// Gets or sets the type of the item.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Defines the display in the toolbar and in the overflow popup of the item.
        /// </summary>
        public string Overflow { get; set; }

        /// <summary>
        /// Defines what the command will do when the user interacts with the item - Undo, Redo, Crop, Save, Open, Resize, or... You could build and use any of the built-in commands to create custom experiences.
        /// </summary>
        public string Command { get; set; }

        /// <summary>
        /// Allows for passing options to the commands of the Undo, Redo, Crop, Save, Resize, ... You could build and use any of the built-in commands and their options to create custom experiences.
        /// </summary>
        public string Options { get; set; }

        /// <summary>
        /// Gets or sets the name of the item.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Sets a value indicating whether the item is togglable.
        /// </summary>
        public bool? Togglable { get; set; }

        /// <summary>
        /// Gets or sets the text of the item.
        /// </summary>
        public string Text { get; set; }
        /// <summary>
        /// Gets or sets the template of the item.
        /// </summary>
        public string Template { get; set; }
        /// <summary>
        /// Gets or sets the id of the template element that should be rendered for the item.
        /// </summary>
        public string TemplateId { get; set; }
        /// <summary>
        /// Gets or sets the client-side handler which generates the HTML of the item.
        /// </summary>
        public string TemplateHandler { get; set; }

        /// <summary>
        /// Gets or sets whether the text will be shown.
        /// </summary>
        public string ShowText { get; set; }

        public bool? Primary { get; set; }

        /// <summary>
        /// Gets or sets the HTML attributes options of the item.
        /// </summary>
        public IDictionary<string, Object> HtmlAttributes { get; set; }

        /// <summary>
        /// Set if the item is enabled.
        /// </summary>
        public bool? Enable { get; set; }

        /// <summary>
        /// Set if the item is hidden.
        /// </summary>
        public bool? Hidden { get; set; }

        /// <summary>
        /// Gets or sets the name of CSS sprite class used to display the icon.
        /// </summary>
        public string SpriteCssClass { get; set; }

        /// <summary>
        /// Gets or sets the image URL of the icon.
        /// </summary>
        public string ImageUrl { get; set; }


        /// <summary>
        /// Gets or sets whether the icon is shown.
        /// </summary>
        public string ShowIcon { get; set; }

        /// <summary>
        /// Gets or sets the icon settings of the item.
        /// </summary>
        public ImageEditorToolbarItemIconSettings IconSettings { get; set; }

        public string Icon { get; set; }

        public string Id { get; set; }

        /// <summary>
        /// Keys are the camelCase names the client script reads. Nullable flags such as Togglable,
        /// Primary, Enable and Hidden are written whenever set, so an explicit false still reaches
        /// the client.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Type.HasValue()) json["type"] = Type;

            if (Overflow.HasValue()) json["overflow"] = Overflow;

            if (Click.HasValue()) json["click"] = Click;

            if (Command.HasValue()) json["command"] = Command;

            if (Options.HasValue()) json["options"] = Options;

            if (Name.HasValue()) json["name"] = Name;

            if (Togglable.HasValue) json["togglable"] = Togglable;

            if (Text.HasValue()) json["text"] = Text;

            // Only one "template" key is written. TemplateId wins over Template, which wins over
            // TemplateHandler. A TemplateId of "tpl" becomes the handler jQuery('#tpl').html(),
            // which reads the element's markup on the client.
            if (!string.IsNullOrEmpty(TemplateId))
            {
                json["template"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('#{0}').html()", TemplateId) };
            }
            else if (!string.IsNullOrEmpty(Template))
            {
                json["template"] = Template;
            }
            else if (!string.IsNullOrEmpty(TemplateHandler))
            {
                json["template"] = new ClientHandlerDescriptor { HandlerName = TemplateHandler };
            }

            if (ShowText.HasValue()) json["showText"] = ShowText;

            if (Primary.HasValue) json["primary"] = Primary;

            // A null or empty attribute dictionary leaves "attributes" out.
            if (HtmlAttributes != null && HtmlAttributes.Any()) json["attributes"] = HtmlAttributes;

            if (Enable.HasValue) json["enable"] = Enable;

            if (Hidden.HasValue) json["hidden"] = Hidden;

            if (SpriteCssClass.HasValue()) json["spriteCssClass"] = SpriteCssClass;

            if (ImageUrl.HasValue()) json["imageUrl"] = ImageUrl;

            if (ShowIcon.HasValue()) json["showIcon"] = ShowIcon;

            // A non-empty Icon string takes precedence over IconSettings. The settings object is
            // used only when Icon is null or empty, and only if it yields at least one key.
            if (Icon?.HasValue() == true)
            {
                json["icon"] = Icon;
            }
            else
            {
                var iconSettingsAsDictionary = IconSettings.ToJson();

                if (iconSettingsAsDictionary.Any())
                {
                    json["icon"] = iconSettingsAsDictionary;
                }
            }

            if (Id.HasValue()) json["id"] = Id;
        }
            
    }
}
