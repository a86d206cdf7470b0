/*
 * Maps position-mode values to client strings: Absolute and Fixed become lowercase, and the
 * non-nullable overload casts and delegates to the nullable one.
 */
namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The listed values are available for the <see cref="FloatingActionButton.PositionMode"/> configuration.
    /// </summary>
    internal static class FloatingActionButtonPositionModeExtensions
    {
        internal static string Serialize(this FloatingActionButtonPositionMode? value)
        {
            if (value.HasValue && value == FloatingActionButtonPositionMode.Absolute) return "absolute";
            if (value.HasValue && value == FloatingActionButtonPositionMode.Fixed) return "fixed";

            // Any other member keeps the casing of its enum name; null yields null.
            return value.HasValue ? value.ToString() : null;
        }

        internal static string Serialize(this FloatingActionButtonPositionMode value)
        {
            return Serialize((FloatingActionButtonPositionMode?)value);
        }
    }
}
