using Kendo.Mvc;
using Kendo.Mvc.Extensions;
using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents configurable options for the margin.
    /// </summary>
    public class ChartXAxisTitleMarginSettings<T>
         where T : class
    {
        /// <summary>
        /// Specifies the bottom margin.
        /// </summary>
        public double? Bottom { get; set; }

        /// <summary>
        /// Specifies the left margin.
        /// </summary>
        public double? Left { get; set; }

        /// <summary>
        /// Specifies the right margin.
        /// </summary>
        public double? Right { get; set; }

        /// <summary>
        /// Specifies the top margin.
        /// </summary>
        public double? Top { get; set; }

        /// <summary>
        /// This class's serialization never reads Chart.
        /// </summary>
        public Chart<T> Chart { get; set; }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Each side is written only when set, so Left = 5 alone gives {"left": 5}. Zero is a set
        /// value and is written. An all-null margin gives an empty map, which the title omits.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (this.Bottom.HasValue)
            {
                result["bottom"] = this.Bottom;
            }

            if (this.Left.HasValue)
            {
                result["left"] = this.Left;
            }

            if (this.Right.HasValue)
            {
                result["right"] = this.Right;
            }

            if (this.Top.HasValue)
            {
                result["top"] = this.Top;
            }

            return result;
        }
    }
}
