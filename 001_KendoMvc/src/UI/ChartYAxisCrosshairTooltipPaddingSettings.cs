using Kendo.Mvc;
using Kendo.Mvc.Extensions;
using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents configurable options for the padding.
    /// </summary>
    public class ChartYAxisCrosshairTooltipPaddingSettings<T>
         where T : class
    {
        /// <summary>
        /// Specifies the bottom padding.
        /// </summary>
        public double? Bottom { get; set; }

        /// <summary>
        /// Specifies the left padding.
        /// </summary>
        public double? Left { get; set; }

        /// <summary>
        /// Specifies the right padding.
        /// </summary>
        public double? Right { get; set; }

        /// <summary>
        /// Specifies the top padding.
        /// </summary>
        public double? Top { get; set; }

        public Chart<T> Chart { get; set; }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Each side becomes a key only when set, so Top = 2 and Bottom = 2 give {"bottom": 2,
        /// "top": 2}. Zero counts as set. With nothing set the tooltip omits "padding".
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
