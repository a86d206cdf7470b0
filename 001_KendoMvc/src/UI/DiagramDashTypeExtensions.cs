/*
 * Maps dash patterns to the camel-case names the client reads, e.g. LongDashDotDot to
 * "longDashDotDot". The non-nullable overload casts to the nullable one, so a single switch holds
 * the mapping.
 */
namespace Kendo.Mvc.UI
{
    internal static class DiagramDashTypeExtensions
    {
        /// <summary>
        /// The name the client expects (camel case); null gives null.
        /// </summary>
        internal static string Serialize(this DiagramDashType? value)
        {
            switch (value)
            {
                case DiagramDashType.Dash: return "dash";
                case DiagramDashType.DashDot: return "dashDot";
                case DiagramDashType.Dot: return "dot";
                case DiagramDashType.LongDash: return "longDash";
                case DiagramDashType.LongDashDot: return "longDashDot";
                case DiagramDashType.LongDashDotDot: return "longDashDotDot";
                case DiagramDashType.Solid: return "solid";
            }

            // A value outside the enum falls through to ToString, which gives its number, and null
            // gives null.
            return value?.ToString();
        }

        internal static string Serialize(this DiagramDashType value)
        {
            return Serialize((DiagramDashType?)value);
        }
    }
}
