/*
 * Writes the Reverse and Zoom options of a ChartSelectionMousewheel into a dictionary, each only
 * when it is set.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    internal class ChartSelectionMousewheelSerializer : IChartSerializer
    {
        private readonly ChartSelectionMousewheel mousewheel;

        public ChartSelectionMousewheelSerializer(ChartSelectionMousewheel mousewheel)
        {
            this.mousewheel = mousewheel;
        }

        /// <summary>
        /// The Enabled flag is not read, so the result depends only on Reverse and Zoom; with
        /// neither set it is empty.
        /// </summary>
        public IDictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (mousewheel.Reverse.HasValue)
            {
                result["reverse"] = mousewheel.Reverse;
            }

            if (mousewheel.Zoom.HasValue)
            {
                // Zoom is written through its Serialize extension, not as the raw enum value.
                result["zoom"] = mousewheel.Zoom.Serialize();
            }

            return result;
        }
    }
}
