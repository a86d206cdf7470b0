/*
 * Holds optional per-side spacing values and hands them to ChartSpacingSerializer for output.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// Margin or padding of a chart element, side by side.
    /// </summary>
    public class ChartSpacing
    {
        /// <summary>
        /// Leaves every side null, so nothing is written.
        /// </summary>
        public ChartSpacing()
        {
        }

        /// <summary>
        /// Sets all four sides at once; new ChartSpacing(5) gives 5 on top, right, bottom and left.
        /// </summary>
        public ChartSpacing(int margin)
        {
            Top = margin;
            Right = margin;
            Bottom = margin;
            Left = margin;
        }

        public int? Top { get; set; }

        public int? Right { get; set; }

        public int? Bottom { get; set; }

        public int? Left { get; set; }

        public IChartSerializer CreateSerializer()
        {
            return new ChartSpacingSerializer(this);
        }
    }
}
