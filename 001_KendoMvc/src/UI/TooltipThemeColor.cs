/*
 * Maps tooltip theme colors to lowercase option strings; for example, TooltipThemeColor.Inverse
 * becomes "inverse". The non-nullable overload casts to nullable and reuses the same switch.
 */
namespace Kendo.Mvc.UI
{
    public enum TooltipThemeColor
    {
        Base,
        Inverse,
        Info,
        Success,
        Warning,
        Error
    }

    internal static class TooltipThemeColorExtensions
    {
        internal static string Serialize(this TooltipThemeColor? value)
        {
            if (value != null)
            {
                switch (value)
                {
                    case TooltipThemeColor.Base: return "base";
                    case TooltipThemeColor.Inverse: return "inverse";
                    case TooltipThemeColor.Info: return "info";
                    case TooltipThemeColor.Success: return "success";
                    case TooltipThemeColor.Warning: return "warning";
                    case TooltipThemeColor.Error: return "error";
                }
            }

            // Null yields null, and an undefined numeric value such as (TooltipThemeColor)8 yields
            // "8".
            return value?.ToString();
        }

        internal static string Serialize(this TooltipThemeColor value)
        {
            return Serialize((TooltipThemeColor?)value);
        }
    }
}
