/*
 * Lists the two badge styles and maps each to the lowercase string used when serializing badge
 * options.
 */
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public enum BadgeStyle
    {
        Solid,
        Outline
    }

    internal static class BadgeStyleExtensions
    {
        internal static string Serialize(this BadgeStyle value)
        {
            switch (value)
            {
                case BadgeStyle.Solid: return "solid";
                case BadgeStyle.Outline: return "outline";
                // Undefined cast values fall back to ToString, giving their numeric text.
                default: return value.ToString();
            }
        }
    }
}
