/*
 * Maps AppBarPosition values to the lowercase strings written into the AppBar options. The
 * non-nullable overload casts to nullable and reuses that mapping.
 */
namespace Kendo.Mvc.UI
{
    internal static class AppBarPositionExtensions
    {
        /// <summary>
        /// Maps each value to the name the client expects; null gives null.
        /// </summary>
        internal static string Serialize(this AppBarPosition? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                    case AppBarPosition.None: return "none";
                    case AppBarPosition.Top: return "top";
                    case AppBarPosition.Bottom: return "bottom";
                }
            }

            // Only null, which yields null, or an undefined value such as (AppBarPosition)7, which
            // yields "7", reaches this line.
            return value?.ToString();
        }

        internal static string Serialize(this AppBarPosition value)
        {
            return Serialize((AppBarPosition?)value);
        }
    }
}
