/*
 * Turns a BadgeColor, nullable or not, into the lower-case name the client option takes. The
 * non-nullable overload casts to BadgeColor? and reuses the same switch, so a new member needs
 * only one new case.
 */
namespace Kendo.Mvc.UI
{
    internal static class BadgeColorExtensions
    {
        /// <summary>
        /// Maps each value to the name the client expects; null gives null.
        /// </summary>
        internal static string Serialize(this BadgeColor? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                    case BadgeColor.Primary: return "primary";
                    case BadgeColor.Secondary: return "secondary";
                    case BadgeColor.Tertiary: return "tertiary";
                    case BadgeColor.Info: return "info";
                    case BadgeColor.Success: return "success";
                    case BadgeColor.Warning: return "warning";
                    case BadgeColor.Error: return "error";
                    case BadgeColor.Dark: return "dark";
                    case BadgeColor.Light: return "light";
                    case BadgeColor.Inverse: return "inverse";
                    case BadgeColor.Inherit: return "inherit";
                }
            }

            // Null stays null. Any other value with no case falls back to ToString: a member
            // missing from the switch would go out as its capitalized name, and an undefined
            // number such as (BadgeColor)20 as "20".
            return value?.ToString();
        }

        internal static string Serialize(this BadgeColor value)
        {
            return Serialize((BadgeColor?)value);
        }
    }
}
