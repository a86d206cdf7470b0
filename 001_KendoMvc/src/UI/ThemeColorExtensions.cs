/*
 * Maps a theme color to the lower-case name the client expects through one explicit case per
 * member, so every defined color has a fixed string. The non-nullable overload casts its value and
 * reuses the nullable switch.
 */
namespace Kendo.Mvc.UI
{
    internal static class ThemeColorExtensions
    {
        /// <summary>
        /// The lower-case name the client expects; null gives null.
        /// </summary>
        internal static string Serialize(this ThemeColor? value)
        {
            switch (value)
            {
                case ThemeColor.Base: return "base";
                case ThemeColor.Primary: return "primary";
                case ThemeColor.Secondary: return "secondary";
                case ThemeColor.Tertiary: return "tertiary";
                case ThemeColor.Info: return "info";
                case ThemeColor.Success: return "success";
                case ThemeColor.Warning: return "warning";
                case ThemeColor.Error: return "error";
                case ThemeColor.Dark: return "dark";
                case ThemeColor.Light: return "light";
                case ThemeColor.Inverse: return "inverse";
                case ThemeColor.Inherit: return "inherit";
                case ThemeColor.None: return "none";
            }

            // Reached only for null, which returns null, or for an undefined value, which returns
            // its number as text; (ThemeColor)20 gives "20".
            return value?.ToString();
        }

        internal static string Serialize(this ThemeColor value)
        {
            return Serialize((ThemeColor?)value);
        }
    }
}
