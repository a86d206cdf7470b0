/*
 * Turns ChartSeriesPattern values into the camel-case strings written to chart options.
 */
namespace Kendo.Mvc.UI
{
    using Kendo.Mvc;

    internal static class ChartSeriesPatternExtensions
    {
        internal static string Serialize(this ChartSeriesPattern? value)
        {
            switch(value)
            {
                case ChartSeriesPattern.Crosshatch:
                    return "crosshatch";
                case ChartSeriesPattern.DiagonalStripes:
                    return "diagonalStripes";
                case ChartSeriesPattern.Dots:
                    return "dots";
                case ChartSeriesPattern.Grid:
                    return "grid";
                case ChartSeriesPattern.VerticalStripes:
                    return "verticalStripes";
            }

            // Values outside the named members, such as (ChartSeriesPattern)7, fall through to
            // ToString and give "7"; null gives null.
            return null == value ? null : value.ToString();
        }

        internal static string Serialize(this ChartSeriesPattern value)
        {
            // Widens to the nullable form so both overloads share one mapping.
            return ((ChartSeriesPattern?)value).Serialize();
        }
    }
}
