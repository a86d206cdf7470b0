/*
 * Maps a marker shape to its camel-case client name, for example RoundedRect to "roundedRect". The
 * non-nullable overload casts its value and reuses the nullable one.
 */
namespace Kendo.Mvc.UI
{
    internal static class ChartMarkerShapeExtensions
    {
        internal static string Serialize(this ChartMarkerShape? value)
        {
            switch (value)
            {
                case ChartMarkerShape.Square:
                    return "square";
                case ChartMarkerShape.Circle:
                    return "circle";
                case ChartMarkerShape.Triangle:
                    return "triangle";
                case ChartMarkerShape.Cross:
                    return "cross";
                case ChartMarkerShape.Rect:
                    return "rect";
                case ChartMarkerShape.RoundedRect:
                    return "roundedRect";
            }

            // Null returns null, and an undefined value returns its ToString text, so no input
            // throws.
            return value?.ToString();
        }

        internal static string Serialize(this ChartMarkerShape value)
        {
            return ((ChartMarkerShape?)value).Serialize();
        }
    }
}
