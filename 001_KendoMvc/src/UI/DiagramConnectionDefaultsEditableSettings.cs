using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using System.Linq;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Editing options for connections. Enabled is not serialized here; the owner is expected to
    /// read it.
    /// </summary>
    public class DiagramConnectionDefaultsEditableSettings : JsonObject
    {
        public DiagramConnectionDefaultsEditableSettings()
        {
            this.Enabled = true;
            this.Tools = new List<DiagramConnectionDefaultsEditableSettingsTool>();
            this.Points = new DiagramConnectionDefaultsEditablePointsSettings();
        }

        /// <summary>
        /// Enables edit tools for the Connection.
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Enables dragging the Connection to a new position.
        /// </summary>
        public bool? Drag { get; set; }

        /// <summary>
        /// Enables removing the Connection by clicking the Delete key.
        /// </summary>
        public bool? Remove { get; set; }

        /// <summary>
        /// The list of predefined ConnectionEdit tools.
        /// </summary>
        public List<DiagramConnectionDefaultsEditableSettingsTool> Tools { get; set; }
        
        /// <summary>
        /// Configures the appearance of the editable points of a Connection.
        /// </summary>
        public DiagramConnectionDefaultsEditablePointsSettings Points { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // Drag and Remove are nullable so "not set" differs from false; only set values are
            // written.
            if (Drag.HasValue)
            {
                json["drag"] = this.Drag;
            }

            if (Remove.HasValue)
            {
                json["remove"] = this.Remove;
            }
            
            // Tools is created empty in the constructor; an empty list produces no "tools" key.
            var toolsJson = Tools.ToJson();

            if (toolsJson.Any())
            {
                json["tools"] = toolsJson;
            }
 
            // Points wins when it has any keys. Example: Enabled = false with Snap = 10 sends the
            // snap object, not false.
            var pointsJson = Points.ToJson();
            if (pointsJson.Any())
            {
                json["points"] = pointsJson;
            }
            else if (!Points.Enabled)
            {
                // Only when Points produced nothing and is disabled is the key sent as the boolean
                // false.
                json["points"] = Points.Enabled;
            }
        }
    }
}
