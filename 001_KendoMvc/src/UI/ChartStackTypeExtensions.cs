/*
 * Maps ChartStackType values to the strings used in chart options.
 */
namespace Kendo.Mvc.UI
{
    internal static class ChartStackTypeExtensions
    {
        internal static string Serialize(this ChartStackType? value)
        {
            switch (value)
            {
                case ChartStackType.Normal:
                    return "normal";
                case ChartStackType.Stack100:
                    // Stack100 is written as the percent string, not as its member name.
                    return "100%";
            }

            // Null stays null; any other value falls back to ToString.
            return value?.ToString();
        }

        internal static string Serialize(this ChartStackType value)
        {
            return ((ChartStackType?)value).Serialize();
        }
    }
}
