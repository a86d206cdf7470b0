using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents configurable options for the crosshair.
    /// </summary>
    public class ChartYAxisCrosshairSettings<T>
         where T : class
    {
        /// <summary>
        /// Specifies the crosshair line color.
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// Tooltip is get-only and always present, so its settings are changed through this
        /// instance.
        /// </summary>
        public ChartYAxisCrosshairTooltipSettings<T> Tooltip { get; } = new ChartYAxisCrosshairTooltipSettings<T>();

        /// <summary>
        /// Specifies the crosshair line dash type.
        /// </summary>
        public ChartDashType? DashType { get; set; }

        /// <summary>
        /// Specifies the crosshair line opacity.
        /// </summary>
        public double? Opacity { get; set; }

        /// <summary>
        /// Specifies the visibility of the crosshair line.
        /// </summary>
        public bool? Visible { get; set; }

        /// <summary>
        /// Specifies the crosshair line width.
        /// </summary>
        public double? Width { get; set; }

        public Chart<T> Chart { get; set; }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (this.Color?.HasValue() == true)
            {
                result["color"] = this.Color;
            }

            if (this.DashType != null)
            {
                result["dashType"] = this.DashType.Serialize();
            }

            // Opacity = 0 is a set value and is written; only null is skipped.
            if (this.Opacity.HasValue)
            {
                result["opacity"] = this.Opacity;
            }

            // The tooltip map is attached only when it is non-empty. When the tooltip has a
            // TemplateId, the tooltip's Chart must be set, because serializing it reads
            // Chart.IdPrefix.
            var tooltipResult = this.Tooltip.Serialize();

            if (tooltipResult.Any())
            {
                result["tooltip"] = tooltipResult;
            }

            if (this.Visible.HasValue)
            {
                result["visible"] = this.Visible;
            }

            if (this.Width.HasValue)
            {
                result["width"] = this.Width;
            }

            return result;
        }
    }
}
