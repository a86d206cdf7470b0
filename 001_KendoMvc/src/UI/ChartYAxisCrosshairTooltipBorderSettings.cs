using Kendo.Mvc;
using Kendo.Mvc.Extensions;
using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents configurable options for the border.
    /// </summary>
    public class ChartYAxisCrosshairTooltipBorderSettings<T>
         where T : class
    {
        /// <summary>
        /// Specifies the tooltip border color.
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// Specifies the crosshair tooltip border dash type.
        /// </summary>
        public ChartDashType? DashType { get; set; }

        /// <summary>
        /// Specifies the tooltip border width.
        /// </summary>
        public double? Width { get; set; }

        public Chart<T> Chart { get; set; }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// This builds the tooltip's "border" map. With no value set it is empty, and the tooltip
        /// leaves the key out.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (this.Color?.HasValue() == true)
            {
                result["color"] = this.Color;
            }

            // The dash type is written through its Serialize extension, not as the raw enum value.
            // A null dash type adds no key.
            if (this.DashType != null)
            {
                result["dashType"] = this.DashType.Serialize();
            }

            if (this.Width.HasValue)
            {
                result["width"] = this.Width;
            }

            return result;
        }
    }
}
