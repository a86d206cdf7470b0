/*
 * Turns a BadgeAlign, nullable or not, into the two-word string the client option takes. The
 * non-nullable overload casts and delegates, so both overloads share one switch.
 */
namespace Kendo.Mvc.UI
{
    internal static class BadgeAlignExtensions
    {
        /// <summary>
        /// Maps each value to the name the client expects; null gives null.
        /// </summary>
        internal static string Serialize(this BadgeAlign? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                    case BadgeAlign.TopStart: return "top start";
                    case BadgeAlign.TopEnd: return "top end";
                    case BadgeAlign.BottomStart: return "bottom start";
                    case BadgeAlign.BottomEnd: return "bottom end";
                }
            }

            // Only null or a value with no case gets here. Null gives null, and a number outside
            // the enum gives its digits, for example (BadgeAlign)7 yields "7".
            return value?.ToString();
        }

        internal static string Serialize(this BadgeAlign value)
        {
            return Serialize((BadgeAlign?)value);
        }
    }
}
