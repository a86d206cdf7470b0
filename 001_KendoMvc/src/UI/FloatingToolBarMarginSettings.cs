using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the configurable options for the margin of the FloatingToolBar.
    /// </summary>
    public class FloatingToolBarMarginSettings : JsonObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FloatingToolBarMarginSettings"/> class.
        /// </summary>
        public FloatingToolBarMarginSettings() { }

        /// <summary>
        /// Margin from the anchor along the X axis.
        /// </summary>
        public double? Horizontal { get; set; }

        /// <summary>
        /// Margin from the anchor along the Y axis.
        /// </summary>
        public double? Vertical { get; set; }

        /// <summary>
        /// Values are passed through unconverted, and zero or negative values are still written
        /// because only HasValue is checked. For example, Vertical = -1 emits "vertical": -1.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Horizontal.HasValue)
            {
                json["horizontal"] = Horizontal;
            }

            if (Vertical.HasValue)
            {
                json["vertical"] = Vertical;
            }
        }
    }
}
