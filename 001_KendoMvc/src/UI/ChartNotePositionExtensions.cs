/*
 * Maps chart note positions to the lower-case strings used in serialized options. The non-nullable
 * overload lifts its value to nullable and reuses the same switch.
 */
namespace Kendo.Mvc.UI
{
    internal static class ChartNotePositionExtensions
    {
        internal static string Serialize(this ChartNotePosition? value)
        {
            switch (value)
            {
                case ChartNotePosition.Top:
                    return "top";
                case ChartNotePosition.Bottom:
                    return "bottom";
                case ChartNotePosition.Left:
                    return "left";
                case ChartNotePosition.Right:
                    return "right";
            }

            // Reached for null, which gives null, or for an integer cast outside the four named
            // members, which gives its numeric text, for example "7".
            return value?.ToString();
        }

        internal static string Serialize(this ChartNotePosition value)
        {
            return ((ChartNotePosition?)value).Serialize();
        }
    }
}
