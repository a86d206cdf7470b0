/*
 * Turns a resize mode into its lower-case name, as Both to "both".
 */
namespace Kendo.Mvc.UI
{
    internal static class TextAreaResizeExtensions
    {
        internal static string Serialize(this TextAreaResize value)
        {
            return value.ToString().ToLowerInvariant();
        }
    }
}
