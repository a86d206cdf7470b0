using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Specifies the Diagram selectable fill settings.
    /// </summary>
    public class DiagramSelectableFillSettings<TShapeModel, TConnectionModel>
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
        /// The overlay color for a selected element.
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// The overlay opacity for a selected element.
        /// </summary>
        public double? Opacity { get; set; }

        /// <summary>
        /// Gets or sets the Diagram (when serializing the settings we need to have this information for method call)
        /// </summary>
        public Diagram<TShapeModel, TConnectionModel> Diagram { get; set; }

        protected virtual System.Collections.Generic.Dictionary<string, object> SerializeSettings()
        {
            var settings = new System.Collections.Generic.Dictionary<string, object>();

            // Skips both null and whatever HasValue rejects, so an empty colour is never sent and
            // cannot override the widget's default overlay.
            if (Color?.HasValue() == true)
            {
                settings["color"] = Color;
            }

            if (Opacity.HasValue)
            {
                // Opacity is written as given; a value of 0 is kept, and values outside 0 to 1 are
                // not clamped here.
                settings["opacity"] = Opacity;
            }

            // An empty map means every value falls back to the widget's defaults.
            return settings;
        }
    }
}
