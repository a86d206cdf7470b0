using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the hover settings of a shape in the diagram.
    /// </summary>
    public class DiagramShapeDefaultsHoverSettings<TShapeModel, TConnectionModel>
        where TShapeModel : class
        where TConnectionModel : class
    {

        /// <summary>
        /// Serializes current DiagramShapeDefaultsHoverSettings to a Dictionary
        /// </summary>
		public Dictionary<string, object> Serialize() => SerializeSettings();

		/// <summary>
		/// This is the plain string form of the fill. When set, it takes the place of the Fill
		/// object in the output.
		/// </summary>
		internal string FillValue { get; set; }

        /// <summary>
        /// Defines styles applied to shapes when hovered.
        /// </summary>
        public DiagramShapeDefaultsHoverFillSettings<TShapeModel, TConnectionModel> Fill { get; } = new DiagramShapeDefaultsHoverFillSettings<TShapeModel, TConnectionModel>();

        /// <summary>
        /// Reference to the diagram.
        /// </summary>
        public Diagram<TShapeModel, TConnectionModel> Diagram { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()

        {
            var json = new Dictionary<string, object>();

            // FillValue wins: when it is set, Fill is not serialized at all, even if it was
            // configured.
            if (FillValue?.HasValue() == true)
            {
                json["fill"] = FillValue;
            }
            else
            {
                var fill = Fill.Serialize();
                // The nested fill is attached only if it produced a key, so an untouched hover
                // writes no "fill".
                if (fill.Any())
                {
                    json["fill"] = fill;
                }
            }

            return json;
        }
    }
}
