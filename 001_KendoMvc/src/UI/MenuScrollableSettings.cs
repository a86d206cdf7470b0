using System.Collections.Generic;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the client-side (JSON) serialization of the Content scrollable setting.
    /// </summary>
    public class MenuScrollableSettings
    {
        /// <summary>
        /// Processes the specified value.
        /// </summary>
        /// <returns>Serialized representation of the Content scrollable setting.</returns>
        public Dictionary<string, object> Serialize()
        {
            // Public entry point. Subclasses change the output by overriding SerializeSettings.
            return SerializeSettings();
        }


        /// <summary>Gets or sets the value for scrollable.distance.</summary>
        /// <value>The scrollable distance.</value>
        public double? Distance { get; set; }

        /// <summary>Determined the position of the scroll buttons.
        /// <list><item><description>start (Default) - Scroll buttons are placed at the beginning.</description></item><item><description>end - Scroll buttons are placed at the end.</description></item><item><description>split - Scroll buttons are placed at the beginning and end.</description></item></list>
        ///       </summary>
        /// <value>The scrollable scrollButtonsPosition.</value>
        public ScrollButtonsPositionType? ScrollButtonsPosition { get; set; }

        /// <summary>Gets or sets the value for scrollable.enabled.
        ///
        ///Enables scrolling of the FirstLevel of items in the Menu. By default scrolling is disabled.</summary>
        /// <value>scrollable.enabled.</value>
        public bool? Enabled { get; set; }

        /// <summary>Gets or sets the <see cref="Kendo.Mvc.UI.Menu">Kendo.Mvc.UI.Menu</see> instance.</summary>
        /// <value>The target <see cref="Kendo.Mvc.UI.Menu">Kendo.Mvc.UI.Menu</see>.</value>
        public Menu Menu { get; set; }

        /// <summary>
        /// Serializes the Content scrollable settings.
        /// </summary>
        /// <returns>Serialized representation of the Content scrollable setting.</returns>
        protected virtual Dictionary<string, object> SerializeSettings()
        {

            // Only options that have a value are added. An object with nothing set yields an empty
            // dictionary.
            var json = new Dictionary<string, object>();

           // The distance is passed through as given. Zero or negative values are not rejected
           // here.
           if (Distance.HasValue) {
               json["distance"] = Distance;
            }

           // The enum goes through its Serialize extension instead of being stored directly. The
           // client therefore receives the converted value, not the enum object.
           if (ScrollButtonsPosition.HasValue) {
               json["scrollButtonsPosition"] = ScrollButtonsPosition.Serialize();
            }

           if (Enabled.HasValue) {
               json["enabled"] = Enabled;
            }

            return json;
        }
    }
}
