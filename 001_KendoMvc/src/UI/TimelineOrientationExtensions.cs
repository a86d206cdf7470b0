/*
 * Converts TimelineOrientation values to the lowercase strings used for the client widget; the
 * non-nullable overload casts and forwards to the nullable one so both share one mapping.
 */
namespace Kendo.Mvc.UI
{
    internal static class TimelineOrientationExtensions
    {
        internal static string Serialize(this TimelineOrientation? value)
        {
            if (value != null)
            {
                switch (value)
                {
                    case TimelineOrientation.Vertical:
                        return "vertical";
                    case TimelineOrientation.Horizontal:
                        return "horizontal";
                }
            }

            // Reached for null, which yields null, or for a value outside the two listed cases,
            // which yields its enum name.
            return value?.ToString();
        }

        internal static string Serialize(this TimelineOrientation value)
        {
            return Serialize((TimelineOrientation?)value);
        }
    }
}
