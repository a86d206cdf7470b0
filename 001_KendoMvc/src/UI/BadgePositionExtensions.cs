/*
 * Maps BadgePosition to the lower-case string the client expects, with the non-nullable overload
 * delegating to the nullable one.
 */
namespace Kendo.Mvc.UI
{
    internal static class BadgePositionExtensions
    {
        /// <summary>
        /// Maps each value to the name the client expects; null gives null.
        /// </summary>
        internal static string Serialize(this BadgePosition? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                    case BadgePosition.Edge: return "edge";
                    case BadgePosition.Outside: return "outside";
                    case BadgePosition.Inside: return "inside";
                }
            }

            // Fallback for null, which stays null, and for values without a case, which go out
            // through ToString.
            return value?.ToString();
        }

        internal static string Serialize(this BadgePosition value)
        {
            return Serialize((BadgePosition?)value);
        }
    }
}
