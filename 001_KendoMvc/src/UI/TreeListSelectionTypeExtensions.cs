/*
 * Converts a tree list selection type into the lowercase string used in client settings. The
 * non-nullable overload casts to nullable and reuses that mapping.
 */
namespace Kendo.Mvc.UI
{
    internal static class TreeListSelectionTypeExtensions
    {
        internal static string Serialize(this TreeListSelectionType? value)
        {
            if (value == null)
            {
                return value.ToString();
            }

            switch (value)
            {
                case TreeListSelectionType.Row: return "row";
                case TreeListSelectionType.Cell: return "cell";

                // Any unmapped value falls back to the enum's ToString, so new members serialize
                // by name.
                default: return value.ToString();
            }
        }

        internal static string Serialize(this TreeListSelectionType value)
        {
            return ((TreeListSelectionType?)value).Serialize();
        }
    }
}
