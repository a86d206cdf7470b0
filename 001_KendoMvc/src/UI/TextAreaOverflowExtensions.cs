/*
 * Turns an overflow mode into its lower-case name, as Scroll to "scroll".
 */
namespace Kendo.Mvc.UI
{
    internal static class TextAreaOverflowExtensions
    {
        internal static string Serialize(this TextAreaOverflow value)
        {
            return value.ToString().ToLowerInvariant();
        }
    }
}
