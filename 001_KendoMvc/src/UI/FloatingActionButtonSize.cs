/*
 * Maps FloatingActionButtonSize values to the lowercase strings sent to the client. The nullable
 * overload holds the mapping and the non-nullable one delegates to it.
 */
namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the available sizes for FloatingActionButton.
    /// </summary>
    public enum FloatingActionButtonSize
    {
        /// <summary>
        /// Small
        /// </summary>
        Small,
        /// <summary>
        /// Medium
        /// </summary>
        Medium,
        /// <summary>
        /// Large
        /// </summary>
        Large
    }

    internal static class FloatingActionButtonSizeExtensions
    {
        internal static string Serialize(this FloatingActionButtonSize? value)
        {
            switch (value)
            {
                case FloatingActionButtonSize.Small: return "small";
                case FloatingActionButtonSize.Medium: return "medium";
                case FloatingActionButtonSize.Large: return "large";
            }

            // Reached for null, which returns null. Also reached for a value outside the three
            // members, so (FloatingActionButtonSize)7 gives "7".
            return value?.ToString();
        }

        internal static string Serialize(this FloatingActionButtonSize value)
        {
            return Serialize((FloatingActionButtonSize?)value);
        }
    }
}
