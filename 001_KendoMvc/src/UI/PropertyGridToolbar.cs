/*
 * Builds the JSON options for one property grid toolbar item, adding a key only when its property
 * holds a value. The icon has two sources sharing the "icon" key, and the plain Icon string takes
 * priority over the IconSettings dictionary.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// An item of the property grid's toolbar. Each option is written only when it is set.
    /// </summary>
    public class PropertyGridToolbar : JsonObject
    {
        /// <summary>
        /// Click and IconSettings start non-null because Serialize dereferences both without a null
        /// check, so neither should be set to null.
        /// </summary>
        public PropertyGridToolbar()
        {
            Click = new ClientHandlerDescriptor();
            IconSettings = new PropertyGridToolbarIconSettings();
        }

        public ClientHandlerDescriptor Click { get; set; }

        public string Type { get; set; }

        public string Icon { get; set; }

        public PropertyGridToolbarIconSettings IconSettings { get; set; }

        public string ImageClass { get; set; }

        public string Name { get; set; }

        public string Text { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Click.HasValue())
            {
                json["click"] = Click;
            }

            if (Type.HasValue())
            {
                json["type"] = Type;
            }

            if (Icon.HasValue())
            {
                json["icon"] = Icon;
            }

            // The icon's settings go out under "icon" when no icon name is set.
            var iconSettings = IconSettings.Serialize();
            // Example: Icon "gear" with settings present writes "gear" and drops the settings;
            // Icon unset with one setting writes the settings dictionary; both empty writes no
            // "icon" key.
            if (!Icon.HasValue() && iconSettings.Any())
            {
                json["icon"] = iconSettings;
            }

            if (ImageClass.HasValue())
            {
                json["imageClass"] = ImageClass;
            }

            if (Name.HasValue())
            {
                json["name"] = Name;
            }

            if (Text.HasValue())
            {
                json["text"] = Text;
            }
        }
    }
}
