/*
 * Maps a radial gauge scale label position, nullable or not, to the lowercase option string, or
 * null when unset.
 */
using Microsoft.AspNetCore.Html;

using Kendo.Mvc.Rendering;

namespace Kendo.Mvc.UI
{
    internal static class GaugeRadialScaleLabelsPositionExtensions
    {
        internal static string Serialize(this GaugeRadialScaleLabelsPosition? value)
        {
            if (value.HasValue)
            {
                switch (value)
                {
                    case GaugeRadialScaleLabelsPosition.Inside: return "inside";
                    case GaugeRadialScaleLabelsPosition.Outside: return "outside";
                }
            }

            if (!value.HasValue)
            {
                return null;
            }

            // Any defined value not matched above falls back to the enum member's own name.
            return value.ToString();
        }

        internal static string Serialize(this GaugeRadialScaleLabelsPosition value)
        {
            // Casting to nullable routes both overloads through the same mapping.
            return Serialize((GaugeRadialScaleLabelsPosition?)value);
        }
    }
}
