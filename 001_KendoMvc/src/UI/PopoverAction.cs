/*
 * Turns one Popover action button into a dictionary that holds only the options that are set:
 * click handler, icon, icon class and text. The icon is written either as a plain name or as the
 * nested icon settings, never both.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// An action button of the Popover.
    /// </summary>
    public class PopoverAction : JsonObject
    {
        public PopoverAction()
        {
            // Both objects start non-null, so Serialize can test them without null checks.
            // IconSettings can't be replaced, only filled in.
            Click = new ClientHandlerDescriptor();
            IconSettings = new PopoverActionIconSettings();
        }

        public ClientHandlerDescriptor Click { get; set; }

        public string Icon { get; set; }

        public PopoverActionIconSettings IconSettings { get; private set; }

        public string IconClass { get; set; }

        public string Text { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Click.HasValue())
            {
                json["click"] = Click;
            }

            // A plain icon name wins over the icon settings.
            if (Icon.HasValue())
            {
                json["icon"] = Icon;
            }
            else
            {
                // The settings are written only when they yield at least one key. For example,
                // setting only Name gives "icon": {"name": ...}, and empty settings write no
                // "icon" key.
                var icon = IconSettings.ToJson();
                if (icon.Any())
                {
                    json["icon"] = icon;
                }
            }

            if (IconClass.HasValue())
            {
                json["iconClass"] = IconClass;
            }

            if (Text.HasValue())
            {
                json["text"] = Text;
            }
        }
    }
}
