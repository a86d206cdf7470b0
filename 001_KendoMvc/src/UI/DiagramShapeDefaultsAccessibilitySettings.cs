namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using System.Collections.Generic;

    /// <summary>
    /// Accessibility options applied to every diagram shape; only options with a value reach the
    /// client-side widget.
    /// </summary>
    public class DiagramShapeDefaultsAccessibilitySettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Role describes the functionality of the element hosting the shape.
        /// </summary>
        public string Role { get; set; }

        /// <summary>
        /// AriaRoleDescription is a role-dependent descriptor for the element hosting the shape.
        /// </summary>
        public string AriaRoleDescription { get; set; }

        /// <summary>
        /// AriaLabel defines a string value that labels the shape.
        /// </summary>
        public string AriaLabel { get; set; }        

        /// <summary>
        /// Keeps a reference to the owning Diagram
        /// </summary>
        public Diagram<TShapeModel, TConnectionModel> Diagram { get; set; }

        /// <summary>
        /// Builds a new dictionary on each call; an empty dictionary means no option was set.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // HasValue comes from Kendo.Mvc.Extensions; the null-conditional call plus "== true"
            // also skips a null Role, so unset options are omitted rather than sent as null.
            if (Role?.HasValue() == true)
            {
                // Keys are camelCase to match the option names the browser-side widget reads.
                settings["role"] = Role;
            }

            if (AriaRoleDescription?.HasValue() == true)
            {
                settings["ariaRoleDescription"] = AriaRoleDescription;
            }

            if (AriaLabel?.HasValue() == true)
            {
                settings["ariaLabel"] = AriaLabel;
            }

            return settings;
        }
    }
}
