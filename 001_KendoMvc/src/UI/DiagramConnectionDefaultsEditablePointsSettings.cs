using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using System.Linq;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Editable points of a connection; Enabled defaults to true.
    /// </summary>
    public class DiagramConnectionDefaultsEditablePointsSettings : JsonObject
    {
        public DiagramConnectionDefaultsEditablePointsSettings()
        {
            this.Enabled = true;
            this.Vertex = new DiagramConnectionDefaultsEditablePointsVertexSettings();
            this.Midpoint = new DiagramConnectionDefaultsEditablePointsMidpointSettings();
        }

        /// <summary>
        /// Enables resizing the Connection by dragging its visual points.
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Adjusts the position of the editable points so that they are a multiple of the specified value.
        /// </summary>
        public double? Snap { get; set; }
        
        /// <summary>
        /// Configures the appearance of a Connection editable vertex point.
        /// </summary>
        public DiagramConnectionDefaultsEditablePointsVertexSettings Vertex { get; set; }

        /// <summary>
        /// Configures the appearance of the editable midpoints.
        /// Midpoints are the points in the middle of a Connection's line segments. 
        /// To resize the Connection, drag the midpoints. Dragging a midpoint inserts a new vertex (a point where a Connection line changes its direction) at the position of the midpoint.
        /// </summary>
        public DiagramConnectionDefaultsEditablePointsMidpointSettings Midpoint { get; set; }

        /// <summary>
        /// Enabled is never written here; the parent reads it and emits "points": false when this
        /// object is otherwise empty.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Snap.HasValue)
            {
                // Snap is sent only when set, so the widget applies its own default otherwise.
                json["snap"] = Snap;
            }

            // Vertex and Midpoint are built in the constructor; assigning null to either would
            // make this call throw.
            var vertexJson = Vertex.ToJson();
            if (vertexJson.Any())
            {
                json["vertex"] = vertexJson;
            }

            // An empty nested object is left out so the key does not override the widget's
            // defaults with {}.
            var midpointJson = Midpoint.ToJson();
            if (midpointJson.Any())
            {
                json["midpoint"] = midpointJson;
            }
        }
    }
}
