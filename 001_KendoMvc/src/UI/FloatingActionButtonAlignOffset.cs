using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Configures the auto-align offset offset of the FloatingActionButton.
    /// </summary>
    public class FloatingActionButtonAlignOffset : JsonObject
    {
        public FloatingActionButtonAlignOffset()
        {
        }

        /// <summary>
        /// Sets the horizontal offset for the auto-align position of FAB.
        /// </summary>
        public string Horizontal { get; set; }

        /// <summary>
        /// Sets the vertical offset for the auto-align position of FAB.
        /// </summary>
        public string Vertical { get; set; }

        /// <summary>
        /// Offsets are written as strings under the keys "x" and "y". An offset for which HasValue
        /// returns false is left out, so an unset side adds no key.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Horizontal.HasValue())
            {
                json["x"] = @"" + Horizontal + "";
            }

            if (Vertical.HasValue())
            {
                json["y"] = @"" + Vertical + "";
            }
        }
    }
}
