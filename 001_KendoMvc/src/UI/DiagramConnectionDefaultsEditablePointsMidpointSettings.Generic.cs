/*
 * Collects the midpoint options of editable connection points into a string-keyed dictionary.
 * Serialize passes the work to the overridable SerializeSettings. That method asks the nested Fill
 * and Stroke objects for their own dictionaries and nests them under "fill" and "stroke", then
 * adds "radius". Any part left unset is omitted, so an untouched instance yields an empty
 * dictionary.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Kendo.Mvc.UI
{
    public class DiagramConnectionDefaultsEditablePointsMidpointSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Fill and Stroke are get-only and created with the instance, so callers configure them in
        /// place rather than assigning new objects.
        /// </summary>
        public DiagramConnectionDefaultsEditablePointsMidpointFillSettings<TShapeModel, TConnectionModel> Fill { get; } = new DiagramConnectionDefaultsEditablePointsMidpointFillSettings<TShapeModel, TConnectionModel>();
        public DiagramConnectionDefaultsEditablePointsMidpointStrokeSettings<TShapeModel, TConnectionModel> Stroke { get; } = new DiagramConnectionDefaultsEditablePointsMidpointStrokeSettings<TShapeModel, TConnectionModel>();
        /// <summary>
        /// Allows you to set the size of the generated circle of the editable midpoint in pixel units. Represents a radius value.
        /// </summary>
        /// <remarks>
        /// Default value: `4.0.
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

            // An empty child dictionary is skipped, so no "fill" entry holding an empty dictionary
            // reaches the output.
            if (fill.Any())
            {
                settings["fill"] = fill;
            }

            var stroke = Stroke.Serialize();

            if (stroke.Any())
            {
                settings["stroke"] = stroke;
            }

            // With Radius = 4.0 and nothing else set, the result holds exactly one entry, "radius"
            // mapped to 4.0.
            if (this.Radius.HasValue)
            {
                settings["radius"] = this.Radius;
            }

            return settings;
        }
    }
}
