/*
 * Maps Rounded to lower-case client names, with the non-nullable overload casting and delegating
 * to one switch. Rounded.None yields the string "none", which is distinct from a null argument.
 */
namespace Kendo.Mvc.UI
{
    internal static class RoundedExtensions
    {
        /// <summary>
        /// The lower-case name the client expects; null gives null.
        /// </summary>
        internal static string Serialize(this Rounded? value)
        {
            switch (value)
            {
                case Rounded.Small: return "small";
                case Rounded.Medium: return "medium";
                case Rounded.Large: return "large";
                case Rounded.Full: return "full";
                case Rounded.None: return "none";
            }

            return value?.ToString();
        }

        internal static string Serialize(this Rounded value)
        {
            return Serialize((Rounded?)value);
        }
    }
}
