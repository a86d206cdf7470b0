using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using System.Linq;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Styling applied while hovering a connection.
    /// </summary>
    public class DiagramConnectionDefaultsHoverSettings : JsonObject
    {
        public DiagramConnectionDefaultsHoverSettings()
        {
            this.Stroke = new DiagramConnectionDefaultsHoverStrokeSettings();
        }

        /// <summary>
        /// Configures how the Connection is styled when the mouse hovers over its visual boundaries or editable points (if any).
        /// </summary>
        public DiagramConnectionDefaultsHoverStrokeSettings Stroke { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // Nothing is written unless a hover stroke property was set, leaving the widget's
            // hover default intact.
            var strokeJson = Stroke.ToJson();
            if (strokeJson.Any())
            {
                json["stroke"] = strokeJson;
            }
        }
    }
}
