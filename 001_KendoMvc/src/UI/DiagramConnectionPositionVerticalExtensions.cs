/*
 * Maps the vertical content positions to the names the client reads, with the non-nullable
 * overload reusing the nullable switch.
 */
namespace Kendo.Mvc.UI
{
    internal static class DiagramConnectionPositionVerticalExtensions
    {
        /// <summary>
        /// The name the client expects (camel case); null gives null.
        /// </summary>
        internal static string Serialize(this DiagramConnectionPositionVertical? value)
        {
            switch (value)
            {
                case DiagramConnectionPositionVertical.Top: return "top";
                case DiagramConnectionPositionVertical.Bottom: return "bottom";
            }

            // Reached only for null, which yields null, or for a number outside the enum, e.g.
            // (DiagramConnectionPositionVertical)5 gives "5".
            return value?.ToString();
        }

        internal static string Serialize(this DiagramConnectionPositionVertical value)
        {
            return Serialize((DiagramConnectionPositionVertical?)value);
        }
    }
}
