/*
 * Converts TreeList sort modes to their serialized strings, "single" or "multiple", with the
 * non-nullable overload delegating to the nullable one.
 */
namespace Kendo.Mvc.UI
{
    internal static class TreeListSortModeExtensions
    {
        internal static string? Serialize(this TreeListSortMode? value)
        {
            switch (value)
            {
                case TreeListSortMode.SingleColumn:
                    return "single";
                case TreeListSortMode.MultipleColumn:
                    return "multiple";
            }

            // Unmapped values fall back to the enum name; null returns null.
            return value?.ToString();
        }

        internal static string? Serialize(this TreeListSortMode value)
        {
            return Serialize((TreeListSortMode?)value);
        }
    }
}
