/*
 * Turns ComponentSize values into the lower-case names sent to the client; the non-nullable
 * overload casts to the nullable type and delegates to the nullable one.
 */
namespace Kendo.Mvc.UI
{
    internal static class ComponentSizeExtensions
    {
        /// <summary>
        /// The lower-case name the client expects; null gives null.
        /// </summary>
        internal static string Serialize(this ComponentSize? value)
        {
            switch (value)
            {
                case ComponentSize.Small: return "small";
                case ComponentSize.Medium: return "medium";
                case ComponentSize.Large: return "large";
                case ComponentSize.None: return "none";
            }

            // An undefined value such as (ComponentSize)7 falls through to here and yields the
            // text 7.
            return value?.ToString();
        }

        internal static string Serialize(this ComponentSize value)
        {
            return Serialize((ComponentSize?)value);
        }
    }
}
