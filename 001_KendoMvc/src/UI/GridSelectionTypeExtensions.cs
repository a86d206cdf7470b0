/*
 * Turns a selection type into "row" or "cell". The non-nullable overload casts its value and
 * forwards to the nullable one.
 */
namespace Kendo.Mvc.UI
{
    internal static class GridSelectionTypeExtensions
    {
        internal static string Serialize(this GridSelectionType? value)
        {
            switch (value)
            {
                case GridSelectionType.Row:
                    return "row";
                case GridSelectionType.Cell:
                    return "cell";
            }

            // Null gives null, and an undefined value gives its number as text.
            return value?.ToString();
        }

        internal static string Serialize(this GridSelectionType value)
        {
            return Serialize((GridSelectionType?)value);
        }
    }
}
