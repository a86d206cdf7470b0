/*
 * Collects the four margin sides for series labels into a dictionary keyed bottom, left, right and
 * top, leaving out any side that is null.
 */
namespace Kendo.Mvc.UI
{
    public class ChartSeriesLabelsToMarginSettings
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
        /// Each side is independent: setting only Left = 5 yields the single entry left = 5, and
        /// the other keys are absent. Zero is kept, since only null is skipped.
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
