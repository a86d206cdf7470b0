/*
 * Maps a chart note label position to a lowercase string, so Inside gives "inside"; the
 * non-nullable overload goes through the nullable one.
 */
namespace Kendo.Mvc.UI
{
    using Kendo.Mvc;

    internal static class ChartNoteLabelPositionExtensions
    {
        internal static string Serialize(this ChartNoteLabelPosition? value)
        {
            switch(value)
            {
                case ChartNoteLabelPosition.Inside:
                    return "inside";
                case ChartNoteLabelPosition.Outside:
                    return "outside";
            }
            // Null returns null, and any other value returns its enum name unchanged.
            return null == value ? null : value.ToString();
        }

        internal static string Serialize(this ChartNoteLabelPosition value)
        {
            return ((ChartNoteLabelPosition?)value).Serialize();
        }
    }
}
