/*
 * Serializes the border of a legend focus highlight into a dictionary with color, dashType, width
 * and opacity keys, each present only when its property is set. ChartLegendFocusHighlightSettings
 * nests the result under "border" when it is not empty.
 */
namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;

    public class ChartLegendFocusHighlightBorderSettings
    {
        public string Color { get; set; }
        public ChartDashType? DashType { get; set; }
        public double? Width { get; set; }
        public double? Opacity { get; set; }
        public System.Collections.Generic.Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

        /// <summary>
        /// With nothing set, the result is empty. Subclasses can override this, since Serialize
        /// only forwards to it.
        /// </summary>
        protected virtual System.Collections.Generic.Dictionary<string, object> SerializeSettings()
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
            if (this.Width.HasValue)
            {
                settings["width"] = this.Width;
            }
            if (this.Opacity.HasValue)
            {
                settings["opacity"] = this.Opacity;
            }
            return settings;
        }

    }
}
