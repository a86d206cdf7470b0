/*
 * Maps a chart navigator position, nullable or not, to its lowercase serialized string; the
 * non-nullable overload casts its value to nullable and reuses the nullable method.
 */
namespace Kendo.Mvc.UI
{
    internal static class ChartNavigatorPositionExtensions
    {
        internal static string Serialize(this ChartNavigatorPosition? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                    case ChartNavigatorPosition.Top:
                        return "top";
                    case ChartNavigatorPosition.Bottom:
                        return "bottom";
                }
            }

            // Null, and any value that no case matches, fall through to the nullable's own
            // ToString.
            return value.ToString();
        }

        internal static string Serialize(this ChartNavigatorPosition value)
        {
            return Serialize((ChartNavigatorPosition?)value);
        }
    }
}
