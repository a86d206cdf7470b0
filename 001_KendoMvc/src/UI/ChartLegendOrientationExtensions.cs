/*
 * Maps a chart legend orientation to a lowercase string, so Vertical gives "vertical"; the
 * non-nullable overload casts to nullable and reuses the same switch.
 */
namespace Kendo.Mvc.UI
{
    using Kendo.Mvc;

    internal static class ChartLegendOrientationExtensions
    {
        internal static string Serialize(this ChartLegendOrientation? value)
        {
            switch(value)
            {
                case ChartLegendOrientation.Horizontal:
                    return "horizontal";
                case ChartLegendOrientation.Vertical:
                    return "vertical";
            }
            // Values without a case fall back to their enum name, and null yields null.
            return null == value ? null : value.ToString();
        }

        internal static string Serialize(this ChartLegendOrientation value)
        {
            return ((ChartLegendOrientation?)value).Serialize();
        }
    }
}
