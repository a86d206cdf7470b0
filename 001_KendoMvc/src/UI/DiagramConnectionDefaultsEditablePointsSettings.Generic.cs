/*
 * Builds the dictionary for the editable points of connection defaults by combining its own snap
 * size with the nested vertex and midpoint dictionaries. Serialize calls the overridable
 * SerializeSettings, which writes "snap" when it is set. It then serializes Vertex and Midpoint in
 * turn and nests each one only if it produced entries. Vertex and Midpoint build their own
 * dictionaries the same way from their fill, stroke and radius, so one call yields the whole
 * nested tree.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Kendo.Mvc.UI
{
    public class DiagramConnectionDefaultsEditablePointsSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Both children are created with the instance and never replaced, so SerializeSettings can
        /// call them without null checks.
        /// </summary>
        public DiagramConnectionDefaultsEditablePointsVertexSettings<TShapeModel, TConnectionModel> Vertex { get; } = new DiagramConnectionDefaultsEditablePointsVertexSettings<TShapeModel, TConnectionModel>();
        public DiagramConnectionDefaultsEditablePointsMidpointSettings<TShapeModel, TConnectionModel> Midpoint { get; } = new DiagramConnectionDefaultsEditablePointsMidpointSettings<TShapeModel, TConnectionModel>();
        /// <summary>
        /// Sets the size of the snap cell in pixel units.
        /// </summary>
        /// <remarks>
        /// Default value: `10.
        /// </remarks>
        public double? Snap
        {
            get;
            set;
        }
        /// <summary>
        /// Enables the mouse interactivity with the editable points of the connection.
        /// </summary>
        /// <remarks>
        /// Default value: `true.
        /// </remarks>
        public bool? Enabled
        {
            get;
            set;
        }
		
		public Diagram<TShapeModel, TConnectionModel> Diagram { get; set; }
		
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // Snap is written first. With Snap = 10 and only Vertex.Radius = 8 set, the output is
            // "snap" mapped to 10 and "vertex" mapped to a dictionary holding "radius" mapped to
            // 8, with no "midpoint" key.
            if (this.Snap.HasValue)
            {
                settings["snap"] = this.Snap;
            }

            var vertex = Vertex.Serialize();

            if (vertex.Any())
            {
                settings["vertex"] = vertex;
            }

            var midpoint = Midpoint.Serialize();

            if (midpoint.Any())
            {
                settings["midpoint"] = midpoint;
            }

            return settings;
        }
    }
}
