/*
 * Maps fill-mode values to the lowercase strings the client configuration expects; the
 * non-nullable overload casts and delegates, so both overloads share one mapping.
 */
namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The listed values are available for the <see cref="FloatingActionButton.FillMode"/> configuration.
    /// </summary>
    internal static class FloatingActionButtonFillModeExtensions
    {
        internal static string Serialize(this FloatingActionButtonFillMode? value)
        {
            if (value.HasValue && value == FloatingActionButtonFillMode.Solid) return "solid";

            // Any other member keeps its enum name's casing; null returns null.
            return value.HasValue ? value.ToString() : null;
        }

        internal static string Serialize(this FloatingActionButtonFillMode value)
        {
            return Serialize((FloatingActionButtonFillMode?)value);
        }
    }
}
