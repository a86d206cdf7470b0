/*
 * Maps a legend position to its lower-case client name, so Custom becomes "custom". The
 * non-nullable overload casts its value and reuses the nullable switch.
 */
namespace Kendo.Mvc.UI
{
    internal static class ChartLegendPositionExtensions
    {
        internal static string Serialize(this ChartLegendPosition? value)
        {
            switch (value)
            {
                case ChartLegendPosition.Top:
                    return "top";
                case ChartLegendPosition.Bottom:
                    return "bottom";
                case ChartLegendPosition.Left:
                    return "left";
                case ChartLegendPosition.Right:
                    return "right";
                case ChartLegendPosition.Custom:
                    return "custom";
            }

            // Null gives null, and an undefined enum value gives its ToString text instead of
            // throwing.
            return value?.ToString();
        }

        internal static string Serialize(this ChartLegendPosition value)
        {
            return ((ChartLegendPosition?)value).Serialize();
        }
    }
}
