/*
 * Maps a polar line style, nullable or not, to its lowercase serialized string, keeping the
 * mapping only in the nullable overload.
 */
namespace Kendo.Mvc.UI
{
    internal static class ChartPolarLineStyleExtensions
    {
        internal static string Serialize(this ChartPolarLineStyle? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                    case ChartPolarLineStyle.Normal:
                        return "normal";
                    case ChartPolarLineStyle.Smooth:
                        return "smooth";
                }
            }

            // Null, or a value outside the listed cases, is not mapped and falls back to the
            // nullable's ToString.
            return value.ToString();
        }

        internal static string Serialize(this ChartPolarLineStyle value)
        {
            return Serialize((ChartPolarLineStyle?)value);
        }
    }
}
