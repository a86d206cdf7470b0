/*
 * Holds a hover fill color and opacity and returns a dictionary holding only the set options.
 * DiagramShapeDefaultsConnectorDefaultsHoverSettings writes it only when its own FillValue is not
 * set.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The options DiagramShapeDefaultsConnectorDefaultsHoverFillSettingsBuilder sets; only what is set is written.
    /// </summary>
    public class DiagramShapeDefaultsConnectorDefaultsHoverFillSettings<TShapeModel, TConnectionModel>
        where TShapeModel : class
        where TConnectionModel : class
    {
        public string Color { get; set; }

        public double? Opacity { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Color.HasValue())
            {
                settings["color"] = Color;
            }
            // A zero opacity is written like any other value.
            if (Opacity.HasValue)
            {
                settings["opacity"] = Opacity;
            }

            return settings;
        }
    }
}
