/*
 * Maps each sort mode to its serialized string. The strings differ from the member names; for
 * example, MultipleColumn becomes "multiple".
 */
namespace Kendo.Mvc.UI
{
    internal static class GridSortModeExtensions
    {
        internal static string Serialize(this GridSortMode value)
        {
            switch (value)
            {
                case GridSortMode.SingleColumn:
                    return "single";
                case GridSortMode.MultipleColumn:
                    return "multiple";
                case GridSortMode.Mixed:
                    return "mixed";
            }

            // An undefined value falls back to its number as text.
            return value.ToString();
        }
    }
}
