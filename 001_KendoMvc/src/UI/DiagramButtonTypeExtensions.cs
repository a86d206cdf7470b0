/*
 * Maps toolbar tool kinds to the camel-case names the client reads. The non-nullable overload
 * casts to the nullable one, so a single switch holds the whole mapping.
 */
namespace Kendo.Mvc.UI
{
    internal static class DiagramButtonTypeExtensions
    {
        /// <summary>
        /// The name the client expects (camel case); null gives null.
        /// </summary>
        internal static string Serialize(this DiagramButtonType? value)
        {
            switch (value)
            {
                case DiagramButtonType.Button: return "button";
                case DiagramButtonType.SplitButton: return "splitButton";
                case DiagramButtonType.ButtonGroup: return "buttonGroup";
                case DiagramButtonType.Separator: return "separator";
            }

            // Reached for null, which gives null, or for an undefined value, which gives its
            // number, e.g. (DiagramButtonType)9 gives "9".
            return value?.ToString();
        }

        internal static string Serialize(this DiagramButtonType value)
        {
            return Serialize((DiagramButtonType?)value);
        }
    }
}
