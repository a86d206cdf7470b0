/*
 * Maps an icon style, plain or nullable, to lowercase text; the plain overload casts up and reuses
 * the nullable switch.
 */
namespace Kendo.Mvc
{
    internal static class IconVariantExtensions
    {
        internal static string Serialize(this IconVariant? value)
        {
            if (value != null)
            {
                switch (value.Value)
                {
                    case IconVariant.Solid:
                        return "solid";
                    case IconVariant.Outline:
                        return "outline";
                    case IconVariant.Duotone:
                        return "duotone";
                }
            }
            // Null gives an empty string; an unnamed number such as (IconVariant)7 gives "7".
            return value.ToString();
        }
        internal static string Serialize(this IconVariant value)
        {
            return ((IconVariant?)value).Serialize();
        }
    }
}
