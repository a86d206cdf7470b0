/*
 * Describes one button of a connection edit tool and turns it into a dictionary for the client,
 * writing each option only when it is set. Its static Add helper is also used by the tool and menu
 * button classes, so all three skip unset strings in the same way.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// A button of a connection's edit tool (a button group); only what is set is written.
    /// </summary>
    public class DiagramConnectionEditableSettingsToolButton
    {
        public IDictionary<string, object> HtmlAttributes { get; set; }

        public ClientHandlerDescriptor Click { get; } = new ClientHandlerDescriptor();

        public bool? Enable { get; set; }

        public string Group { get; set; }

        public string Icon { get; set; }

        public string Id { get; set; }

        public string ImageUrl { get; set; }

        public bool? Selected { get; set; }

        public string ShowIcon { get; set; }

        public string ShowText { get; set; }

        public string SpriteCssClass { get; set; }

        public string Text { get; set; }

        public bool? Togglable { get; set; }

        public ClientHandlerDescriptor Toggle { get; } = new ClientHandlerDescriptor();

        public string Url { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            // HtmlAttributes is written under the key "attributes" as the same dictionary object,
            // not a copy; a null or empty one is skipped.
            if (HtmlAttributes != null && HtmlAttributes.Any())
            {
                settings["attributes"] = HtmlAttributes;
            }
            if (Click.HasValue())
            {
                settings["click"] = Click;
            }
            // Boolean options are tested only for having a value, so Enable, Selected or Togglable
            // set to false are written as false.
            if (Enable.HasValue)
            {
                settings["enable"] = Enable;
            }
            Add(settings, "group", Group);
            Add(settings, "icon", Icon);
            Add(settings, "id", Id);
            Add(settings, "imageUrl", ImageUrl);
            if (Selected.HasValue)
            {
                settings["selected"] = Selected;
            }
            Add(settings, "showIcon", ShowIcon);
            Add(settings, "showText", ShowText);
            Add(settings, "spriteCssClass", SpriteCssClass);
            Add(settings, "text", Text);
            if (Togglable.HasValue)
            {
                settings["togglable"] = Togglable;
            }
            if (Toggle.HasValue())
            {
                settings["toggle"] = Toggle;
            }
            Add(settings, "url", Url);

            return settings;
        }

        /// <summary>
        /// Writes the pair only when the string passes HasValue, so an unset option leaves no key
        /// rather than a null value; an existing key with the same name is replaced.
        /// </summary>
        internal static void Add(Dictionary<string, object> settings, string key, string value)
        {
            if (value.HasValue())
            {
                settings[key] = value;
            }
        }
    }
}
