using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Specifies the Diagram shape accessibility settings.
    /// </summary>
    public class DiagramShapeAccessibilitySettings<TShapeModel, TConnectionModel>
        where TShapeModel : class
        where TConnectionModel : class
    {
        /// <summary>
        /// Serializes the current instance.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Defines the role of the Shape. The most common roles are :
        /// * graphics-symbol - Shapes that display profile pictures.
        /// * listitem - Shapes that form a hyperarchy.
        /// </summary>
        public string Role { get; set; }

        /// <summary>
        /// Provides an alternative to the ARIA role for screen readers.
        /// </summary>
        public string AriaRoleDescription { get; set; }

        /// <summary>
        /// Assigns a label to an element.
        /// </summary>
        public string AriaLabel { get; set; }

        /// <summary>
        /// Gets or sets the Diagram (when serializing the settings we need to have this information for method call)
        /// </summary>
        public Diagram<TShapeModel, TConnectionModel> Diagram { get; set; }

        protected virtual System.Collections.Generic.Dictionary<string, object> SerializeSettings()
        {
            var settings = new System.Collections.Generic.Dictionary<string, object>();

            // Each string is added only when non-null and accepted by HasValue, so an empty role
            // never replaces the widget's default role.
            if (Role?.HasValue() == true)
            {
                settings["role"] = Role;
            }

            if (AriaRoleDescription?.HasValue() == true)
            {
                // The key names are camel-cased to match the option names of the browser-side
                // widget; renaming them would silently drop the setting.
                settings["ariaRoleDescription"] = AriaRoleDescription;
            }

            if (AriaLabel?.HasValue() == true)
            {
                settings["ariaLabel"] = AriaLabel;
            }

            // The three checks do not depend on each other, so any subset may appear and their
            // order does not matter.
            return settings;
        }
    }
}
