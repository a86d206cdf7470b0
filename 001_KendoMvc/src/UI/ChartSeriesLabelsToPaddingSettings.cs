/*
 * Collects the four padding sides for series labels into a dictionary with bottom, left, right and
 * top keys, each present only when its value is not null.
 */
namespace Kendo.Mvc.UI
{
    public class ChartSeriesLabelsToPaddingSettings
    {
        public double? Bottom { get; set; }
        public double? Left { get; set; }
        public double? Right { get; set; }
        public double? Top { get; set; }
        public System.Collections.Generic.Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

        /// <summary>
        /// The layout matches ChartSeriesLabelsToMarginSettings key for key. For example, Top = 2
        /// and Bottom = 0 give two entries, top = 2 and bottom = 0, because only null values are
        /// skipped.
        /// </summary>
        protected virtual System.Collections.Generic.Dictionary<string, object> SerializeSettings()
        {
            var settings = new System.Collections.Generic.Dictionary<string, object>();
            if (this.Bottom.HasValue)
            {
                settings["bottom"] = this.Bottom;
            }
            if (this.Left.HasValue)
            {
                settings["left"] = this.Left;
            }
            if (this.Right.HasValue)
            {
                settings["right"] = this.Right;
            }
            if (this.Top.HasValue)
            {
                settings["top"] = this.Top;
            }
            return settings;
        }
    }
}
