/*
 * Maps label rotation alignment to lowercase client text; the plain overload reuses the nullable
 * one.
 */
namespace Kendo.Mvc.UI
{
    internal static class ChartAxisLabelRotationAlignmentExtensions
    {
        internal static string Serialize(this ChartAxisLabelRotationAlignment? value)
        {
            switch (value)
            {
                case ChartAxisLabelRotationAlignment.End:
                    return "end";
                case ChartAxisLabelRotationAlignment.Center:
                    return "center";
            }

            // Null gives null; an undefined number such as (ChartAxisLabelRotationAlignment)5
            // gives "5".
            return value?.ToString();
        }

        internal static string Serialize(this ChartAxisLabelRotationAlignment value)
        {
            return ((ChartAxisLabelRotationAlignment?)value).Serialize();
        }
    }
}
