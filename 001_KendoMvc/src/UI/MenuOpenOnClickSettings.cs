using System.Collections.Generic;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the client-side (JSON) serialization of the Content openOnClick setting.
    /// </summary>
    public class MenuOpenOnClickSettings
    {
        /// <summary>
        /// Processes the specified value.
        /// </summary>
        /// <returns>Serialized representation of the Content openOnClick setting.</returns>
        public Dictionary<string, object> Serialize()
        {
            // Public entry point. Subclasses change the output by overriding the protected virtual
            // SerializeSettings, so callers stay the same.
            return SerializeSettings();
        }


        /// <summary>Sets openOnClick.rootMenuItems.
        /// When set to <c>true</c>, the MenuItems with sub-MenuItems will open when clicked.</summary>
        /// <value>The openOnClick rootMenuItems.</value>
        public bool? RootMenuItems { get; set; }

        /// <summary>Sets openOnClick.subMenuItems.
        /// When set to <c>true</c>, sub-MenuItems will open when clicked.</summary>
        /// <value>The openOnClick subMenuItems.</value>
        public bool? SubMenuItems { get; set; }

        /// <summary>Gets or sets the value for openOnClick.enabled.
        ///
        /// Sets the value to true to open MenuItem pop-ups when clicked on the toggle button. Hovering on a MenuItem does not open its pop-up. If set to false, MenuItem will open on hover.</summary>
        /// <value>openOnClick.enabled.</value>
        public bool? Enabled { get; set; }

        /// <summary>Gets or sets the <see cref="Kendo.Mvc.UI.Menu">Kendo.Mvc.UI.Menu</see> instance.</summary>
        /// <value>The target <see cref="Kendo.Mvc.UI.Menu">Kendo.Mvc.UI.Menu</see>.</value>
        public Menu Menu { get; set; }

        /// <summary>
        /// Serializes the Content openOnClick settings.
        /// </summary>
        /// <returns>Serialized representation of the Content openOnClick setting.</returns>
        protected virtual Dictionary<string, object> SerializeSettings()
        {

            // Each call builds a new dictionary, so it reflects the properties at call time.
            // Editing the returned dictionary does not change this object.
            var json = new Dictionary<string, object>();

           // An unset option is left out rather than written as null, so the client-side default
           // applies. A value of false is still written.
           if (RootMenuItems.HasValue) {
               json["rootMenuItems"] = RootMenuItems;
            }

           if (SubMenuItems.HasValue) {
               json["subMenuItems"] = SubMenuItems;
            }

           if (Enabled.HasValue) {
               json["enabled"] = Enabled;
            }

            return json;
        }
    }
}
