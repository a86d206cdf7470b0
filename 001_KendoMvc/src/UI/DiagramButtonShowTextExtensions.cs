/*
 * Maps DiagramButtonShowText to the lower-case names the client uses; the non-nullable overload
 * passes through the nullable one.
 */
namespace Kendo.Mvc.UI
{
    internal static class DiagramButtonShowTextExtensions
    {
        /// <summary>
        /// The name the client expects (camel case); null gives null.
        /// </summary>
        internal static string Serialize(this DiagramButtonShowText? value)
        {
            switch (value)
            {
                case DiagramButtonShowText.Both: return "both";
                case DiagramButtonShowText.Toolbar: return "toolbar";
                case DiagramButtonShowText.Overflow: return "overflow";
            }

            // Null, or a number outside the named members, falls through here: null stays null and
            // an unnamed value gives its numeric text.
            return value?.ToString();
        }

        internal static string Serialize(this DiagramButtonShowText value)
        {
            return Serialize((DiagramButtonShowText?)value);
        }
    }
}
