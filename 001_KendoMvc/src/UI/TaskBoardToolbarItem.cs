namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// A single toolbar entry; each option reaches the JSON only when it was set, and the template
    /// and icon are resolved by precedence.
    /// </summary>
    public class TaskBoardToolbarItem : JsonObject
    {
        /// <summary>
        /// Triggers by default the command when the user clicks the toolbar item. Additional behavior is executed when the value is a javascript expression.
        /// </summary>
        public ClientHandlerDescriptor Click { get; set; } = new ClientHandlerDescriptor();
        /// <summary>
        /// The template of the item.
        /// </summary>
        public string Template { get; set; }
        /// <summary>
        /// The id of the element that holds the template of the item.
        /// </summary>
        public string TemplateId { get; set; }
        /// <summary>
        /// Determines whether the item will be toggled or not
        /// </summary>
        public bool? Togglable { get; set; }
        /// <summary>
        /// Specifies how to hide button text
        /// </summary>
        public string ShowText { get; set; }
        /// <summary>
        /// The name of the JavaScript function that returns the template of the item.
        /// </summary>
        public string TemplateHandler { get; set; }

        public TaskBoardToolbarItem()
        {
            IconSettings = new TaskBoardToolbarItemIconSettings();
        }

        /// <summary>
        /// Specifies the behavior of the command item. The available values are commands, buttons or input fields.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Can be `always`, `auto` or `never`
        /// </summary>
        public string Overflow { get; set; }

        /// <summary>
        /// The name of the command that the item will execute.
        /// </summary>
        public string Command { get; set; }

        public string Options { get; set; }

        /// <summary>
        /// The name of the item.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The text of the command item.
        /// </summary>
        public string Text { get; set; }

        public bool? Primary { get; set; }
        /// <summary>
        /// The HTML attributes of the command item.
        /// </summary>
        public IDictionary<string, object> HtmlAttributes { get; set; }
        /// <summary>
        /// Enables or disables the command. A value of `undefined` will enable the command
        /// </summary>
        public bool? Enable { get; set; }
        /// <summary>
        /// Hides or shows a command. A value of `undefined` will show the command
        /// </summary>
        public bool? Hidden { get; set; }
        /// <summary>
        /// A CSS class that will be applied to a `<span></span>` element inside the command button.
        /// </summary>
        public string SpriteCssClass { get; set; }
        /// <summary>
        /// Specifies the image of the command.
        /// </summary>
        public string ImageUrl { get; set; }
        public string ShowIcon { get; set; }
        public TaskBoardToolbarItemIconSettings IconSettings { get; set; }
        /// <summary>
        /// Specifies the icon of the command (ex fa-ban)
        /// </summary>
        public string Icon { get; set; }

        public string Id { get; set; }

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

            // Click starts out as an empty ClientHandlerDescriptor, so it is serialized only after
            // a handler has been assigned.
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

            if (Togglable.HasValue) {
                json["togglable"] = Togglable;
            }

            if (Text.HasValue())
            {
                json["text"] = Text;
            }

            // Template sources are mutually exclusive, in this priority order: TemplateId, then
            // Template, then TemplateHandler.
            if (!string.IsNullOrEmpty(TemplateId))
            {
                // The template is read from the page at run time; for example, TemplateId "tpl"
                // becomes the script jQuery('#tpl').html(). The id is inserted unescaped, so it
                // must be a plain element id.
                json["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = string.Format("jQuery('#{0}').html()", TemplateId)
                };
            }
            else if (!string.IsNullOrEmpty(Template))
            {
                json["template"] = Template;
            }
            else if (!string.IsNullOrEmpty(TemplateHandler))
            {
                // The handler name is emitted as a JavaScript function reference, not as a string.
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

            // A null or empty attribute dictionary is omitted; the key is "attributes", not
            // "htmlAttributes".
            if (HtmlAttributes != null && HtmlAttributes.Any())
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

            // Unlike the card and button classes, IconSettings wins over the Icon string here;
            // Icon is used only when IconSettings is null or has nothing set.
            var iconJson = IconSettings?.ToJson();

            // The null check covers a caller that set IconSettings to null after construction.
            if (iconJson != null && iconJson.Any())
            {
                json["icon"] = iconJson;
            }
            else if (Icon.HasValue())
            {
                json["icon"] = Icon;
            }

            if (Id.HasValue()) {
                json["id"] = Id;
            }
        }
    }
}
