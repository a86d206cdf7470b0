/*
 * Serializes a pyramid label position to a lowercase string, with the non-nullable overload
 * passing its value to the nullable one.
 */
namespace Kendo.Mvc.UI
{
    internal static class ChartPyramidLabelsPositionExtensions
    {
        internal static string Serialize(this ChartPyramidLabelsPosition? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                    case ChartPyramidLabelsPosition.Center:
                        return "center";
                    case ChartPyramidLabelsPosition.Top:
                        return "top";
                    case ChartPyramidLabelsPosition.Bottom:
                        return "bottom";
                }
            }

            // Center, Top and Bottom return early; null or any other value reaches this ToString
            // fallback, which this code does not lowercase.
            return value.ToString();
        }

        internal static string Serialize(this ChartPyramidLabelsPosition value)
        {
            return Serialize((ChartPyramidLabelsPosition?)value);
        }
    }
}
