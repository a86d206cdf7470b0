/*
 * Holds the stroke style of a series mean line and turns it into a dictionary with color,
 * dashType, opacity and width entries for the properties that are set.
 */
namespace Kendo.Mvc.UI
{
    using Kendo.Mvc;
    using Kendo.Mvc.Extensions;

    public class ChartSeriesMean
    {
        public string Color { get; set; }
        public ChartDashType? DashType { get; set; }
        public double? Opacity { get; set; }
        public double? Width { get; set; }
        /// <summary>
        /// As in ChartSeriesMedian, this method is public and non-virtual and has no Serialize
        /// wrapper, so callers invoke it directly.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, object> SerializeSettings()
        {
            var settings = new System.Collections.Generic.Dictionary<string, object>();
            if (this.Color.HasValue())
            {
                settings["color"] = this.Color;
            }
            if (this.DashType.HasValue)
            {
                settings["dashType"] = this.DashType.Serialize();
            }
            if (this.Opacity.HasValue)
            {
                settings["opacity"] = this.Opacity;
            }
            if (this.Width.HasValue)
            {
                settings["width"] = this.Width;
            }
            return settings;
        }
    }
}
