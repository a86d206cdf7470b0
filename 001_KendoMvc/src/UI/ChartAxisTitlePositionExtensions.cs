/*
 * Turns an axis title position, nullable or not, into the lower-case name the client chart options
 * use. The non-nullable overload casts its value and reuses the nullable switch.
 */
namespace Kendo.Mvc.UI
{
    internal static class ChartAxisTitlePositionExtensions
    {
        internal static string Serialize(this ChartAxisTitlePosition? value)
        {
            switch (value)
            {
                case ChartAxisTitlePosition.Top:
                    return "top";
                case ChartAxisTitlePosition.Bottom:
                    return "bottom";
                case ChartAxisTitlePosition.Left:
                    return "left";
                case ChartAxisTitlePosition.Right:
                    return "right";
                case ChartAxisTitlePosition.Center:
                    return "center";
            }

            // A null value returns null. A value outside the five names, such as a cast integer 7,
            // falls back to its ToString text, "7".
            return value?.ToString();
        }

        internal static string Serialize(this ChartAxisTitlePosition value)
        {
            return ((ChartAxisTitlePosition?)value).Serialize();
        }
    }
}
