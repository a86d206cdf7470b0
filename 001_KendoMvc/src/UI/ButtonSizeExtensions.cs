/*
 * Turns ButtonSize values into the lowercase names the client reads, with one overload for
 * nullable values and one for plain values.
 */
namespace Kendo.Mvc.UI
{
    internal static class ButtonSizeExtensions
    {
        /// <summary>
        /// Maps each value to the name the client expects; null gives null.
        /// </summary>
        internal static string Serialize(this ButtonSize? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                    case ButtonSize.Small: return "small";
                    case ButtonSize.Medium: return "medium";
                    case ButtonSize.Large: return "large";
                    case ButtonSize.None: return "none";
                }
            }

            // Reached only for null, which gives null, or for an undefined value such as
            // (ButtonSize)7, which gives "7".
            return value?.ToString();
        }

        internal static string Serialize(this ButtonSize value)
        {
            // Casting up lets one mapping serve both overloads.
            return Serialize((ButtonSize?)value);
        }
    }
}
