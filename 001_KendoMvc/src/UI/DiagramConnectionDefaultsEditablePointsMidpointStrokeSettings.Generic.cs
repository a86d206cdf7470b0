using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Stroke for the midpoint handle. It returns only the entries that were set, so the parent can
    /// test the result with Any().
    /// </summary>
    public class DiagramConnectionDefaultsEditablePointsMidpointStrokeSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// The color of the stroke. Any valid CSS color representation is acceptable (e.g. "red", "#ff0000", "rgb(255, 0, 0)").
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
        /// Sets the width of the stroke in pixels.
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
        /// Keys are lowercase because they are the option names the client script reads.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // Null and empty strings are both skipped, so Color = "" adds no "color" key rather
            // than sending a blank color.
            if (this.Color != null && this.Color.HasValue())
            {
                settings["color"] = this.Color;
            }
            // A width of 0 is still sent, because only null is skipped.
            if (this.Width.HasValue)
            {
                settings["width"] = this.Width;
            }

            return settings;
        }
    }
}
