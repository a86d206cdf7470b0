/*
 * Holds the stroke style of a series median line and serializes it into a dictionary with color,
 * dashType, opacity and width entries, each only when set.
 */
namespace Kendo.Mvc.UI
{
    using Kendo.Mvc;
    using Kendo.Mvc.Extensions;

    public class ChartSeriesMedian
    {
        public string Color { get; set; }
        public ChartDashType? DashType { get; set; }
        public double? Opacity { get; set; }
        public double? Width { get; set; }
        /// <summary>
        /// Its keys and their order match ChartSeriesMean, so a mean and a median with the same
        /// property values produce equal dictionaries.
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
