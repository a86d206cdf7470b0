/*
 * Maps gradient types to the names the client reads, Linear to "linear" and Radial to "radial",
 * with the non-nullable overload reusing the nullable switch.
 */
namespace Kendo.Mvc.UI
{
    internal static class DiagramGradientTypeExtensions
    {
        /// <summary>
        /// The name the client expects (camel case); null gives null.
        /// </summary>
        internal static string Serialize(this DiagramGradientType? value)
        {
            switch (value)
            {
                case DiagramGradientType.Linear: return "linear";
                case DiagramGradientType.Radial: return "radial";
            }

            // Null gives null, and an undefined value gives its number.
            return value?.ToString();
        }

        internal static string Serialize(this DiagramGradientType value)
        {
            return Serialize((DiagramGradientType?)value);
        }
    }
}
