using Kendo.Mvc;
using Kendo.Mvc.Extensions;
using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents configurable options for the border.
    /// </summary>
    public class ChartYAxisLabelsBorderSettings<T>
         where T : class
    {
        /// <summary>
        /// Specifies the color of the label border.
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// Specifies the dash type of the label border.
        /// </summary>
        public ChartDashType? DashType { get; set; }

        /// <summary>
        /// Specifies the width of the label border.
        /// </summary>
        public double? Width { get; set; }

        public Chart<T> Chart { get; set; }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Only values that are set become keys. With nothing set the map is empty, so a caller can
        /// test it with Any() before attaching it.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (this.Color?.HasValue() == true)
            {
                result["color"] = this.Color;
            }

            // The dash type is written through its Serialize extension, not as the raw enum; a
            // null dash type adds no key.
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
