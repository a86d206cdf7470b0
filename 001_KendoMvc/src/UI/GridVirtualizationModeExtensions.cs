/*
 * Maps Rows to "rows" and Columns to "columns".
 */
namespace Kendo.Mvc.UI
{
    internal static class GridVirtualizationModeExtensions
    {
        internal static string Serialize(this GridVirtualizationMode value)
        {
            switch (value)
            {
                case GridVirtualizationMode.Rows:
                    return "rows";
                case GridVirtualizationMode.Columns:
                    return "columns";
            }

            // Any other value, such as a cast 7, returns "7".
            return value.ToString();
        }
    }
}
