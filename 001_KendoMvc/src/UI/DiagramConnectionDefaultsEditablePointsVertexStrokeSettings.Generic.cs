using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Stroke for the vertex handle circle. Only the values that were set are written.
    /// </summary>
    public class DiagramConnectionDefaultsEditablePointsVertexStrokeSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// The color of the editable point stroke. Any valid CSS color representation is acceptable (e.g. "red", "#ff0000", "rgb(255, 0, 0)").
        /// </summary>
        /// <remarks>
        /// Default value: black.
        /// </remarks>
        public string Color
        {
            get;
            set;
        }
        /// <summary>
        /// The width of the editable point stroke.
        /// </summary>
        /// <remarks>
        /// Default value: 1.
        /// </remarks>
        public double? Width
        {
            get;
            set;
        }
		
		public Diagram<TShapeModel, TConnectionModel> Diagram { get; set; }
		
        /// <summary>
        /// Color and width are each added on their own, so a map can hold just one of them.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // Null and empty strings are both skipped, so the client default stroke color applies.
            if (this.Color != null && this.Color.HasValue())
            {
                settings["color"] = this.Color;
            }
            // A width of 0 is still written; only null is left out.
            if (this.Width.HasValue)
            {
                settings["width"] = this.Width;
            }

            return settings;
        }
    }
}
