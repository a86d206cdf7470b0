/*
 * Serializes the vertex options of editable connection points into a dictionary. Serialize
 * delegates to the overridable SerializeSettings. That method nests the Fill and Stroke
 * dictionaries under "fill" and "stroke", then adds "radius", dropping any part that has nothing
 * set. Fill and Stroke each include "color" only when it is non-null and passes HasValue, and
 * "opacity" or "width" only when that nullable value is set.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Kendo.Mvc.UI
{
    public class DiagramConnectionDefaultsEditablePointsVertexSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// These objects come with the parent and cannot be swapped, so setting a vertex colour
        /// means writing Fill.Color on this instance.
        /// </summary>
        public DiagramConnectionDefaultsEditablePointsVertexFillSettings<TShapeModel, TConnectionModel> Fill { get; } = new DiagramConnectionDefaultsEditablePointsVertexFillSettings<TShapeModel, TConnectionModel>();
        public DiagramConnectionDefaultsEditablePointsVertexStrokeSettings<TShapeModel, TConnectionModel> Stroke { get; } = new DiagramConnectionDefaultsEditablePointsVertexStrokeSettings<TShapeModel, TConnectionModel>();
        /// <summary>
        /// Allows you to set the size of the generated circle of the editable point vertex in pixel units. Represents a radius value.
        /// </summary>
        /// <remarks>
        /// Default value: `8.0`.
        /// </remarks>
        public double? Radius
        {
            get;
            set;
        }
		
		public Diagram<TShapeModel, TConnectionModel> Diagram { get; set; }
		
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            var fill = Fill.Serialize();

            // If Fill.Color is set but Opacity is not, "fill" maps to a one-entry dictionary
            // holding "color". An empty fill dictionary is dropped.
            if (fill.Any())
            {
                settings["fill"] = fill;
            }

            var stroke = Stroke.Serialize();

            if (stroke.Any())
            {
                settings["stroke"] = stroke;
            }

            if (this.Radius.HasValue)
            {
                settings["radius"] = this.Radius;
            }

            return settings;
        }
    }
}
