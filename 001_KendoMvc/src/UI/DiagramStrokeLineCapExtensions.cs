/*
 * Turns line-cap values into the lower-case names the client reads, for both the nullable and the
 * plain enum.
 */
namespace Kendo.Mvc.UI
{
    internal static class DiagramStrokeLineCapExtensions
    {
        /// <summary>
        /// The name the client expects (camel case); null gives null.
        /// </summary>
        internal static string Serialize(this DiagramStrokeLineCap? value)
        {
            switch (value)
            {
                case DiagramStrokeLineCap.Butt: return "butt";
                case DiagramStrokeLineCap.Round: return "round";
                case DiagramStrokeLineCap.Square: return "square";
            }

            // Reached for null, which gives null, or for a number outside the enum, which gives
            // its digits: (DiagramStrokeLineCap)5 gives "5".
            return value?.ToString();
        }

        internal static string Serialize(this DiagramStrokeLineCap value)
        {
            return Serialize((DiagramStrokeLineCap?)value);
        }
    }
}
