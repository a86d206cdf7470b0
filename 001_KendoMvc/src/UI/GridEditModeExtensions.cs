/*
 * Maps each edit mode to its lowercase serialized string; for example, PopUp becomes "popup".
 */
namespace Kendo.Mvc.UI
{
    internal static class GridEditModeExtensions
    {
        internal static string Serialize(this GridEditMode value)
        {
            switch (value)
            {
                case GridEditMode.InLine:
                    return "inline";
                case GridEditMode.InCell:
                    return "incell";
                case GridEditMode.PopUp:
                    return "popup";
            }

            // A value outside the enum, such as a cast integer 5, falls back to its number as
            // text, "5".
            return value.ToString();
        }
    }
}
