/*
 * Maps label positions to client text, which is lowercase except for the camel-case "onAxis".
 */
namespace Kendo.Mvc.UI
{
    internal static class ChartAxisLabelsPositionExtensions
    {
        internal static string Serialize(this ChartAxisLabelsPosition? value)
        {
            switch (value)
            {
                case ChartAxisLabelsPosition.Start:
                    return "start";
                case ChartAxisLabelsPosition.End:
                    return "end";
                case ChartAxisLabelsPosition.OnAxis:
                    return "onAxis";
            }

            // Null returns null, and an undefined value such as (ChartAxisLabelsPosition)4 returns
            // "4".
            return value?.ToString();
        }

        internal static string Serialize(this ChartAxisLabelsPosition value)
        {
            // The cast routes a plain value through the same switch.
            return ((ChartAxisLabelsPosition?)value).Serialize();
        }
    }
}
