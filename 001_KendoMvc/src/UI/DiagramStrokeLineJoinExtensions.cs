/*
 * Turns line-join values into the lower-case names the client reads, for both the nullable and the
 * plain enum.
 */
namespace Kendo.Mvc.UI
{
    internal static class DiagramStrokeLineJoinExtensions
    {
        /// <summary>
        /// The name the client expects (camel case); null gives null.
        /// </summary>
        internal static string Serialize(this DiagramStrokeLineJoin? value)
        {
            switch (value)
            {
                case DiagramStrokeLineJoin.Bevel: return "bevel";
                case DiagramStrokeLineJoin.Miter: return "miter";
                case DiagramStrokeLineJoin.Round: return "round";
            }

            // Reached for null, which gives null, or for a number outside the enum, which gives
            // its digits: (DiagramStrokeLineJoin)5 gives "5".
            return value?.ToString();
        }

        internal static string Serialize(this DiagramStrokeLineJoin value)
        {
            return Serialize((DiagramStrokeLineJoin?)value);
        }
    }
}
