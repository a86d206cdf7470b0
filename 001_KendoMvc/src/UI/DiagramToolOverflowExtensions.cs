/*
 * Turns tool overflow values into the lower-case names the client reads, for both the nullable and
 * the plain enum.
 */
namespace Kendo.Mvc.UI
{
    internal static class DiagramToolOverflowExtensions
    {
        /// <summary>
        /// The name the client expects (camel case); null gives null.
        /// </summary>
        internal static string Serialize(this DiagramToolOverflow? value)
        {
            switch (value)
            {
                case DiagramToolOverflow.Always: return "always";
                case DiagramToolOverflow.Never: return "never";
                case DiagramToolOverflow.Auto: return "auto";
            }

            // Reached for null, which gives null, or for a number outside the enum, which gives
            // its digits: (DiagramToolOverflow)5 gives "5".
            return value?.ToString();
        }

        internal static string Serialize(this DiagramToolOverflow value)
        {
            return Serialize((DiagramToolOverflow?)value);
        }
    }
}
