/*
 * Maps theme-color values to the lowercase strings the client configuration expects; the
 * non-nullable overload casts and delegates, so both overloads share one mapping.
 */
namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The listed values are available for the <see cref="FloatingActionButton.ThemeColor"/> configuration.
    /// </summary>
    internal static class FloatingActionButtonThemeColorExtensions
    {
        internal static string Serialize(this FloatingActionButtonThemeColor? value)
        {
            if (value.HasValue && value == FloatingActionButtonThemeColor.Base) return "base";
            if (value.HasValue && value == FloatingActionButtonThemeColor.Primary) return "primary";
            if (value.HasValue && value == FloatingActionButtonThemeColor.Secondary) return "secondary";
            if (value.HasValue && value == FloatingActionButtonThemeColor.Tertiary) return "tertiary";

            // A member other than Base, Primary, Secondary or Tertiary falls back to its ToString
            // result with the original casing; null returns null.
            return value.HasValue ? value.ToString() : null;
        }

        internal static string Serialize(this FloatingActionButtonThemeColor value)
        {
            return Serialize((FloatingActionButtonThemeColor?)value);
        }
    }
}
