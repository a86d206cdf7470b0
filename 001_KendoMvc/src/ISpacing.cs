/*
 * Holds one optional spacing value per side: top, right, bottom and left.
 */
namespace Kendo.Mvc
{
    public interface ISpacing
    {
        double? Top { get; set; }
        double? Right { get; set; }
        double? Bottom { get; set; }
        double? Left { get; set; }
    }
}
