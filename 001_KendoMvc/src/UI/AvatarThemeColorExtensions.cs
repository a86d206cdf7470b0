/*
 * Converts AvatarThemeColor values into the lower-case names sent to the client. The non-nullable
 * overload casts to the nullable one, so both share one switch.
 */
namespace Kendo.Mvc.UI
{
    internal static class AvatarThemeColorExtensions
    {
        /// <summary>
        /// Maps each value to the name the client expects; null gives null.
        /// </summary>
        internal static string Serialize(this AvatarThemeColor? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                    case AvatarThemeColor.Primary: return "primary";
                    case AvatarThemeColor.Secondary: return "secondary";
                    case AvatarThemeColor.Tertiary: return "tertiary";
                    case AvatarThemeColor.Info: return "info";
                    case AvatarThemeColor.Success: return "success";
                    case AvatarThemeColor.Warning: return "warning";
                    case AvatarThemeColor.Error: return "error";
                    case AvatarThemeColor.Dark: return "dark";
                    case AvatarThemeColor.Light: return "light";
                    case AvatarThemeColor.Inverse: return "inverse";
                }
            }

            // Also reached by a value outside the named members, which falls through the switch:
            // (AvatarThemeColor)42 comes out as "42".
            return value?.ToString();
        }

        internal static string Serialize(this AvatarThemeColor value)
        {
            return Serialize((AvatarThemeColor?)value);
        }
    }
}
