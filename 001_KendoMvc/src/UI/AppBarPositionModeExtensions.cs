/*
 * Maps AppBarPositionMode values to the "static", "sticky" and "fixed" strings that the AppBar
 * serializer writes. The non-nullable overload is a cast onto the nullable one.
 */
namespace Kendo.Mvc.UI
{
    internal static class AppBarPositionModeExtensions
    {
        /// <summary>
        /// Maps each value to the name the client expects; null gives null.
        /// </summary>
        internal static string Serialize(this AppBarPositionMode? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                    case AppBarPositionMode.Static: return "static";
                    case AppBarPositionMode.Sticky: return "sticky";
                    case AppBarPositionMode.Fixed: return "fixed";
                }
            }

            // Null falls through and returns null. A value outside the three members, such as
            // (AppBarPositionMode)9, returns its number as "9".
            return value?.ToString();
        }

        internal static string Serialize(this AppBarPositionMode value)
        {
            return Serialize((AppBarPositionMode?)value);
        }
    }
}
