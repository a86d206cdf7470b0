/*
 * Maps DiagramButtonShowIcon to the lower-case names the client uses; the non-nullable overload
 * passes through the nullable one.
 */
namespace Kendo.Mvc.UI
{
    internal static class DiagramButtonShowIconExtensions
    {
        /// <summary>
        /// The name the client expects (camel case); null gives null.
        /// </summary>
        internal static string Serialize(this DiagramButtonShowIcon? value)
        {
            switch (value)
            {
                case DiagramButtonShowIcon.Both: return "both";
                case DiagramButtonShowIcon.Toolbar: return "toolbar";
                case DiagramButtonShowIcon.Overflow: return "overflow";
            }

            // Null, or a number outside the named members, falls through here: null stays null and
            // an unnamed value gives its numeric text.
            return value?.ToString();
        }

        internal static string Serialize(this DiagramButtonShowIcon value)
        {
            return Serialize((DiagramButtonShowIcon?)value);
        }
    }
}
