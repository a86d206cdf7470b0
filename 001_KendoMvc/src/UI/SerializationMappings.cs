/*
 * Converts four chart and gauge option enums into the lowercase strings used when their settings
 * are serialized. Each enum has a nullable Serialize that maps known members through a switch and
 * otherwise falls back to ToString. A non-nullable overload casts up to the nullable one, so each
 * enum's mapping is written once.
 */
namespace Kendo.Mvc.UI
{
    internal static class ChartRadarAreaStyleExtensions
    {
        /// <summary>
        /// When the value is null, Nullable ToString returns an empty string. A value not in the
        /// switch, such as an integer cast to the enum, skips every case and returns its default
        /// ToString, which is a member name or digits rather than a lowercase token.
        /// </summary>
        internal static string Serialize(this ChartRadarAreaStyle? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                    case ChartRadarAreaStyle.Normal:
                        return "normal";
                    case ChartRadarAreaStyle.Smooth:
                        return "smooth";
                }
            }

            return value.ToString();
        }

        internal static string Serialize(this ChartRadarAreaStyle value)
        {
            // The cast routes a plain value through the nullable mapping, so Smooth becomes
            // "smooth".
            return ((ChartRadarAreaStyle?)value).Serialize();
        }
    }

    internal static class ChartRadarLineStyleExtensions
    {
        /// <summary>
        /// Mirrors the radar area mapping, including its null and unmatched-value fallbacks.
        /// </summary>
        internal static string Serialize(this ChartRadarLineStyle? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                    case ChartRadarLineStyle.Normal:
                        return "normal";
                    case ChartRadarLineStyle.Smooth:
                        return "smooth";
                }
            }

            return value.ToString();
        }

        internal static string Serialize(this ChartRadarLineStyle value)
        {
            return ((ChartRadarLineStyle?)value).Serialize();
        }
    }

    internal static class ChartScatterLineStyleExtensions
    {
        /// <summary>
        /// Scatter line styles follow the same two-member switch and fallback.
        /// </summary>
        internal static string Serialize(this ChartScatterLineStyle? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                    case ChartScatterLineStyle.Normal:
                        return "normal";
                    case ChartScatterLineStyle.Smooth:
                        return "smooth";
                }
            }

            return value.ToString();
        }

        internal static string Serialize(this ChartScatterLineStyle value)
        {
            return ((ChartScatterLineStyle?)value).Serialize();
        }
    }

    internal static class GaugeScaleLabelsPositionExtensions
    {
        /// <summary>
        /// Inside and Outside map to "inside" and "outside"; null and unmatched values fall through
        /// as above.
        /// </summary>
        internal static string Serialize(this GaugeScaleLabelsPosition? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                    case GaugeScaleLabelsPosition.Inside:
                        return "inside";
                    case GaugeScaleLabelsPosition.Outside:
                        return "outside";
                }
            }

            return value.ToString();
        }

        internal static string Serialize(this GaugeScaleLabelsPosition value)
        {
            return ((GaugeScaleLabelsPosition?)value).Serialize();
        }
    }
}
