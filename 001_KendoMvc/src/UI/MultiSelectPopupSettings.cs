using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the client-side (JSON) serialization of the Content popup setting.
    /// </summary>
    public class MultiSelectPopupSettings
    {
        /// <summary>
        /// Processes the specified value.
        /// </summary>
        /// <returns>Serialized representation of the Content popup setting.</returns>
        public Dictionary<string, object> Serialize()
        {
            // Public entry point. Subclasses change the output by overriding SerializeSettings.
            return SerializeSettings();
        }

        /// <summary>Gets or sets the value for popup.appendTo.</summary>
        /// <value>popup.appendTo.</value>
        public string AppendTo { get; set; }

        /// <summary>Gets or sets the value for popup.origin.
        ///
        /// Sets the popup origin.</summary>
        /// <value>popup.origin.</value>
        public string Origin { get; set; }

        /// <summary>Gets or sets the value for popup.position.
        ///
        /// Sets the popup position.</summary>
        /// <value>popup.position.</value>
        public string Position { get; set; }

        /// <summary>Gets or sets the <see cref="Kendo.Mvc.UI.MultiSelect">Kendo.Mvc.UI.MultiSelect</see> instance.</summary>
        /// <value>The target <see cref="Kendo.Mvc.UI.MultiSelect">Kendo.Mvc.UI.MultiSelect</see>.</value>
        public MultiSelect MultiSelect { get; set; }

        /// <summary>
        /// Serializes the Content popup settings.
        /// </summary>
        /// <returns>Serialized representation of the Content popup setting.</returns>
        protected virtual Dictionary<string, object> SerializeSettings()
        {

            // The popup keys are independent. Any subset may be present, and none is required.
            var json = new Dictionary<string, object>();

            // A null value is skipped, leaving the client default popup placement.
            if (AppendTo?.HasValue() == true) {
                json["appendTo"] = AppendTo;
            }

            // Origin and position are passed through as given and are not validated here.
            if (Origin?.HasValue() == true) {
                json["origin"] = Origin;
            }

            if (Position?.HasValue() == true) {
                json["position"] = Position;
            }

            return json;
        }
    }
}
