/*
 * Maps the chip theme color enum to the lowercase strings used as client option values.
 */
namespace Kendo.Mvc.UI
{
    internal static class ChipThemeColorExtensions
    {
        internal static string Serialize(this ChipThemeColor? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                    case ChipThemeColor.Base: return "base";
                    case ChipThemeColor.Info: return "info";
                    case ChipThemeColor.Success: return "success";
                    case ChipThemeColor.Warning: return "warning";
                    case ChipThemeColor.Error: return "error";
                }
            }

            // Null returns null, and any value not listed above falls back to its enum name. For
            // example, Warning gives "warning".
            return value?.ToString();
        }

        /// <summary>
        /// Casts to the nullable type and reuses that mapping, so both overloads always agree.
        /// </summary>
        internal static string Serialize(this ChipThemeColor value)
        {
            return Serialize((ChipThemeColor?)value);
        }
    }
}
