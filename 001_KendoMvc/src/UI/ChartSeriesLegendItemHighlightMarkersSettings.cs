/*
 * Holds the marker options of a highlighted legend item and turns them into a dictionary keyed by
 * client option names. Serialize reads each property and writes a key only when a value is
 * present. It nests the dictionary that the Border settings produce. For background, type and
 * visible, a handler descriptor and a plain value compete for the same key.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The markers of a highlighted series legend item.
    /// </summary>
    public class ChartSeriesLegendItemHighlightMarkersSettings
    {
        public string Background { get; set; }

        public ClientHandlerDescriptor BackgroundHandler { get; set; }

        public ChartSeriesLegendItemHighlightMarkersBorderSettings Border { get; } = new ChartSeriesLegendItemHighlightMarkersBorderSettings();

        public double? BorderRadius { get; set; }

        public ChartMarkerShape? Type { get; set; }

        public ClientHandlerDescriptor TypeHandler { get; set; }

        public bool? Visible { get; set; }

        public ClientHandlerDescriptor VisibleHandler { get; set; }

        public ClientHandlerDescriptor Visual { get; set; }

        /// <summary>
        /// Only the options that are set are written, a handler winning over the plain value.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            // When both forms are set, only the handler is written and the plain Background is
            // ignored.
            if (BackgroundHandler?.HasValue() == true)
            {
                result["background"] = BackgroundHandler;
            }
            else if (Background.HasValue())
            {
                result["background"] = Background;
            }

            // Border is created together with the object, so it is never null here; an empty
            // result is left out rather than written as an empty border object.
            var border = Border.Serialize();
            if (border.Count > 0)
            {
                result["border"] = border;
            }

            if (BorderRadius.HasValue)
            {
                result["borderRadius"] = BorderRadius;
            }

            if (TypeHandler?.HasValue() == true)
            {
                result["type"] = TypeHandler;
            }
            else if (Type.HasValue)
            {
                // The enum goes through its Serialize extension rather than being stored as the
                // enum value itself.
                result["type"] = Type.Serialize();
            }

            if (VisibleHandler?.HasValue() == true)
            {
                result["visible"] = VisibleHandler;
            }
            else if (Visible.HasValue)
            {
                result["visible"] = Visible;
            }

            if (Visual?.HasValue() == true)
            {
                result["visual"] = Visual;
            }

            return result;
        }
    }
}
