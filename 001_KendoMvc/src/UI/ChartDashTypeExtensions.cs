/*
 * Maps a dash style to the camel-case name the client options use, such as LongDashDot to
 * "longDashDot". The non-nullable overload casts to nullable and reuses the same switch.
 */
namespace Kendo.Mvc.UI
{
    internal static class ChartDashTypeExtensions
    {
        internal static string Serialize(this ChartDashType? value)
        {
            switch (value)
            {
                case ChartDashType.Dash:
                    return "dash";
                case ChartDashType.DashDot:
                    return "dashDot";
                case ChartDashType.Dot:
                    return "dot";
                case ChartDashType.LongDash:
                    return "longDash";
                case ChartDashType.LongDashDot:
                    return "longDashDot";
                case ChartDashType.LongDashDotDot:
                    return "longDashDotDot";
                case ChartDashType.Solid:
                    return "solid";
            }

            // Null yields null, which is why callers check HasValue first. An undefined enum value
            // falls back to its ToString text.
            return value?.ToString();
        }

        internal static string Serialize(this ChartDashType value)
        {
            return ((ChartDashType?)value).Serialize();
        }
    }
}
