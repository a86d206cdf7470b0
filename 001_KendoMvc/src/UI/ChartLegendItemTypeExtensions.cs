/*
 * Maps a legend item type to its lower-case client name, "line" or "area". The non-nullable
 * overload casts its value and reuses the nullable one.
 */
namespace Kendo.Mvc.UI
{
    internal static class ChartLegendItemTypeExtensions
    {
        internal static string Serialize(this ChartLegendItemType? value)
        {
            switch (value)
            {
                case ChartLegendItemType.Line:
                    return "line";
                case ChartLegendItemType.Area:
                    return "area";
            }

            // Null gives null, and an undefined value gives its number as text.
            return value?.ToString();
        }

        internal static string Serialize(this ChartLegendItemType value)
        {
            return ((ChartLegendItemType?)value).Serialize();
        }
    }
}
