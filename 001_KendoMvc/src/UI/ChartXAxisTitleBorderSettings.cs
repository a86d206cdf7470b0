using Kendo.Mvc;
using Kendo.Mvc.Extensions;
using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents configurable options for the border.
    /// </summary>
    public class ChartXAxisTitleBorderSettings<T>
         where T : class
    {
        /// <summary>
        /// Specifies the border color.
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// Specifies the type of the dash of the border.
        /// </summary>
        public ChartDashType? DashType { get; set; }

        /// <summary>
        /// Specifies the width of the border.
        /// </summary>
        public double? Width { get; set; }

        public Chart<T> Chart { get; set; }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Only values that are set become keys. With nothing set the map is empty, and the parent
        /// title leaves out "border".
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (this.Color?.HasValue() == true)
            {
                result["color"] = this.Color;
            }

            // Comparing a nullable enum with null is the same test as HasValue. The value goes
            // through its Serialize extension rather than being stored as the raw enum.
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
