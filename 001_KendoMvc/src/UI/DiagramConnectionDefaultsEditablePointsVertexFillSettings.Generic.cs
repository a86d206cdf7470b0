using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Fill for the vertex handle circle. Only the color and opacity that were set are written.
    /// </summary>
    public class DiagramConnectionDefaultsEditablePointsVertexFillSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// The background color of the editable point vertex. Any valid CSS color representation is acceptable (e.g. "red", "#ff0000", "rgb(255, 0, 0)").
        /// </summary>
        /// <remarks>
        /// Default value: white.
        /// </remarks>
        public string Color
        {
            get;
            set;
        }
        /// <summary>
        /// The opacity of the generated circle of the editable point vertex. Expects values between 0.0 and 1.0.
        /// </summary>
        /// <remarks>
        /// Default value: 1.0.
        /// </remarks>
        public double? Opacity
        {
            get;
            set;
        }
		
		public Diagram<TShapeModel, TConnectionModel> Diagram { get; set; }
		
        /// <summary>
        /// With neither value set, this returns an empty map, which the vertex settings then leave
        /// out.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // Null or empty colors are left out, so the client default color applies.
            if (this.Color != null && this.Color.HasValue())
            {
                settings["color"] = this.Color;
            }
            // Opacity is passed through unchecked. For example, 1.5 is written as "opacity": 1.5,
            // with no clamping to the 0.0–1.0 range.
            if (this.Opacity.HasValue)
            {
                settings["opacity"] = this.Opacity;
            }

            return settings;
        }
    }
}
