using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Where the content label sits along the connection.
    /// </summary>
    public class DiagramConnectionDefaultsContentPositionSettings : JsonObject
    {
        public DiagramConnectionDefaultsContentPositionSettings()
        {
        }

        /// <summary>
        /// The vertical position of the content element.
        /// </summary>
        public DiagramConnectionPositionVertical? Vertical { get; set; }

        /// <summary>
        /// The horizontal position of the content element.
        /// </summary>
        public DiagramConnectionPositionHorizontal? Horizontal { get; set; }

        /// <summary>
        /// Both axes are optional; setting only Vertical emits a one-key object.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Vertical.HasValue)
            {
                // Enum values go through Serialize rather than being written raw, so the widget
                // gets its own name for the position.
                json["vertical"] = this.Vertical.Serialize();
            }

            if (Horizontal.HasValue)
            {
                json["horizontal"] = this.Horizontal.Serialize();
            }
        }
    }
}
