/*
 * Maps AppBarThemeColor values to the "light", "dark" and "inherit" strings used for the
 * themeColor option. Both overloads share the nullable mapping.
 */
namespace Kendo.Mvc.UI
{
    internal static class AppBarThemeColorExtensions
    {
        /// <summary>
        /// Maps each value to the name the client expects; null gives null.
        /// </summary>
        internal static string Serialize(this AppBarThemeColor? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                    case AppBarThemeColor.Light: return "light";
                    case AppBarThemeColor.Dark: return "dark";
                    case AppBarThemeColor.Inherit: return "inherit";
                }
            }

            // Only null, which returns null, or an undefined number such as (AppBarThemeColor)3,
            // which returns "3", reaches this line.
            return value?.ToString();
        }

        internal static string Serialize(this AppBarThemeColor value)
        {
            return Serialize((AppBarThemeColor?)value);
        }
    }
}
