/*
 * Maps DashType values to the camel-case names the client reads. The nullable overload holds the
 * single switch, and the non-nullable overload casts to nullable and calls it, so both always give
 * the same name.
 */
namespace Kendo.Mvc.UI
{
    internal static class DashTypeExtensions
    {
        /// <summary>
        /// The name the client expects; null gives null.
        /// </summary>
        internal static string Serialize(this DashType? value)
        {
            switch (value)
            {
                case DashType.Solid: return "solid";
                case DashType.Dot: return "dot";
                case DashType.Dash: return "dash";
                case DashType.LongDash: return "longDash";
                case DashType.DashDot: return "dashDot";
                case DashType.LongDashDot: return "longDashDot";
                case DashType.LongDashDotDot: return "longDashDotDot";
                case DashType.SmallDash: return "smallDash";
                case DashType.LargeDash: return "largeDash";
            }

            // Reached only for null or a value with no named member. Null gives null; an unnamed
            // value such as (DashType)42 gives its number as text, "42".
            return value?.ToString();
        }

        internal static string Serialize(this DashType value)
        {
            return Serialize((DashType?)value);
        }
    }
}
