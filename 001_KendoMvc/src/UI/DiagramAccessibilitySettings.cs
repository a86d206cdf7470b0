namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;

    using System.Collections.Generic;

    /// <summary>
    /// Only options the caller has set are sent to the client script; the generic parameters are
    /// used only to type the owning Diagram.
    /// </summary>
    public class DiagramAccessibilitySettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// Serializes the DiagramAccessibilitySettings into a dictionary using ICollection, IDictionary, and primitive types. 
        /// This can then be fed to JavaScriptSerializer, or to JavaScriptConverter.ConvertToString
        /// </summary>
        /// <returns>A dictionary of serialized attributes</returns>
        public Dictionary<string, object> Serialize()
        {
            // Subclasses change the output by overriding SerializeSettings rather than this
            // method.
            return SerializeSettings();
        }

        /// <summary>
        /// Defines the ARIA widget role.
        /// </summary>
        public string Role { get; set; }
        /// <summary>
        /// Describes the ARIA widget type.
        /// </summary>
        public string AriaRoleDescription { get; set; }
        /// <summary>
        /// Describes the DOM element.
        /// </summary>
        public string AriaLabel { get; set; }
        /// <summary>
        /// The diagram that owns these settings.
        /// </summary>
        public Diagram<TShapeModel, TConnectionModel> Diagram { get; set; }
        /// <summary>
        /// Virtual method for child classes to add their own serialization logic.
        /// </summary>
        /// <returns>The serialized settings</returns>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            // A new dictionary is built on every call, so an empty map comes back when no option
            // is set.
            var json = new Dictionary<string, object>();

            // Role?.HasValue() is a bool?, so "== true" is what skips a null Role; HasValue's own
            // test decides which non-null strings still count as unset.
            if (Role?.HasValue() == true)
            {
                json["role"] = Role;
            }

            if (AriaRoleDescription?.HasValue() == true)
            {
                json["ariaRoleDescription"] = AriaRoleDescription;
            }

            if (AriaLabel?.HasValue() == true)
            {
                json["ariaLabel"] = AriaLabel;
            }

            return json;
        }
    }
}
