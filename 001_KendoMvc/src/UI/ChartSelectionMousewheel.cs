namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// How the mouse wheel changes a selection; it is on unless Enabled is set to false.
    /// </summary>
    public class ChartSelectionMousewheel
    {
        public bool Enabled { get; set; } = true;

        public bool? Reverse { get; set; }

        public ChartZoomDirection? Zoom { get; set; }

        public IChartSerializer CreateSerializer()
        {
            return new ChartSelectionMousewheelSerializer(this);
        }
    }
}
