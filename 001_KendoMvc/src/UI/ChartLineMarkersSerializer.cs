/*
 * Turns a series' marker settings into a dictionary of client options, adding each key only when
 * its value is set. Background and zIndex each have two sources, a client handler and a plain
 * value. The handler is checked first, so it replaces the plain value when both exist. The nested
 * border is handed to its own serializer and kept only when that yields entries.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Writes the markers' options, each only when set. A handler is written in place of the
    /// plain background, and the z-index handler in place of the fixed z-index.
    /// </summary>
    internal class ChartLineMarkersSerializer : IChartSerializer
    {
        /// <summary>
        /// The markers are held by reference, so Serialize reads their current values.
        /// </summary>
        private readonly ChartMarkers markers;

        public ChartLineMarkersSerializer(ChartMarkers markers)
        {
            this.markers = markers;
        }

        public virtual IDictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (markers.Type.HasValue)
            {
                // Shapes are written by their client name, for example RoundedRect as
                // "roundedRect".
                result["type"] = markers.Type.Serialize();
            }

            if (markers.Size.HasValue)
            {
                result["size"] = markers.Size;
            }

            if (markers.Visible.HasValue)
            {
                result["visible"] = markers.Visible;
            }

            // The border property can be set to null, so it is checked before its serializer is
            // made.
            if (markers.Border != null)
            {
                var border = markers.Border.CreateSerializer().Serialize();
                if (border.Count > 0)
                {
                    result["border"] = border;
                }
            }

            if (markers.BorderRadius.HasValue)
            {
                result["borderRadius"] = markers.BorderRadius;
            }

            // The null-conditional test treats a null handler like one whose HasValue is false,
            // falling through to the plain background.
            if (markers.BackgroundHandler?.HasValue() == true)
            {
                result["background"] = markers.BackgroundHandler;
            }
            else if (markers.Background.HasValue())
            {
                result["background"] = markers.Background;
            }

            if (markers.Rotation.HasValue)
            {
                result["rotation"] = markers.Rotation;
            }

            if (markers.Visual?.HasValue() == true)
            {
                result["visual"] = markers.Visual;
            }

            // The handler is preferred, and ZIndex is written only when the handler is null or its
            // HasValue reports false.
            if (markers.ZIndexHandler?.HasValue() == true)
            {
                result["zIndex"] = markers.ZIndexHandler;
            }
            else if (markers.ZIndex.HasValue)
            {
                result["zIndex"] = markers.ZIndex;
            }

            return result;
        }
    }
}
