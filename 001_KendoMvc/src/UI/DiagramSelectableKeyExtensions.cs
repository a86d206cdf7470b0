/*
 * Maps selection keys to the lowercase names written for the client, and the non-nullable overload
 * casts to nullable and delegates to the nullable one.
 */
namespace Kendo.Mvc.UI
{
    internal static class DiagramSelectableKeyExtensions
    {
        /// <summary>
        /// The name the client expects (camel case); null gives null.
        /// </summary>
        internal static string Serialize(this DiagramSelectableKey? value)
        {
            switch (value)
            {
                case DiagramSelectableKey.None: return "none";
                case DiagramSelectableKey.Ctrl: return "ctrl";
                case DiagramSelectableKey.Shift: return "shift";
                case DiagramSelectableKey.Alt: return "alt";
            }

            // Reached for null, which gives null, or for a value outside the enum, such as
            // (DiagramSelectableKey)7, which becomes "7".
            return value?.ToString();
        }

        internal static string Serialize(this DiagramSelectableKey value)
        {
            return Serialize((DiagramSelectableKey?)value);
        }
    }
}
