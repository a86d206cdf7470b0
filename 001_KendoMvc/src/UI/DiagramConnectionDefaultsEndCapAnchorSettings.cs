using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Offset of an end cap from the connection endpoint.
    /// </summary>
    public class DiagramConnectionDefaultsEndCapAnchorSettings : JsonObject
    {
        public DiagramConnectionDefaultsEndCapAnchorSettings()
        {
        }

        /// <summary>
        /// The horizontal offset of the cap anchor relative to the connection endpoint.
        /// </summary>
        public double? X { get; set; }

        /// <summary>
        /// The vertical offset of the cap anchor relative to the connection endpoint.
        /// </summary>
        public double? Y { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // X and Y are independent; either may be sent alone.
            if (X.HasValue)
            {
                json["x"] = this.X;
            }

            if (Y.HasValue)
            {
                json["y"] = this.Y;
            }
        }
    }
}
