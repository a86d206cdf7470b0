namespace Kendo.Mvc.UI
{
    using System;

    /// <summary>
    /// The date range the navigator selects at first, and how the mouse wheel moves it.
    /// </summary>
    public class ChartNavigatorSelection
    {
        public DateTime? From { get; set; }

        public DateTime? To { get; set; }

        public ChartSelectionMousewheel Mousewheel { get; } = new ChartSelectionMousewheel();

        public IChartSerializer CreateSerializer()
        {
            return new ChartNavigatorSelectionSerializer(this);
        }
    }
}
