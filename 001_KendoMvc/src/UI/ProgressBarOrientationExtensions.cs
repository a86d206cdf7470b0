/*
 * Converts a progress bar orientation, nullable or not, to its lowercase string form; the
 * non-nullable overload delegates to the nullable one.
 */
using System.ComponentModel.DataAnnotations;

namespace Kendo.Mvc.UI
{
    internal static class ProgressBarOrientationExtensions
    {
        internal static string Serialize(this ProgressBarOrientation? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                    case ProgressBarOrientation.Vertical: return "vertical";
                    case ProgressBarOrientation.Horizontal: return "horizontal";
                }
            }

            // A value outside both cases falls back to its enum name, and null gives null.
            return value?.ToString();
        }

        internal static string Serialize(this ProgressBarOrientation value)
        {
            // Wrapping the value keeps the mapping in one place.
            return Serialize(new ProgressBarOrientation?(value));
        }
    }
}
