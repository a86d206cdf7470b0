using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the gradient fill settings of a shape in the diagram.
    /// </summary>
    public class DiagramShapeDefaultsFillGradientSettings<TShapeModel, TConnectionModel>
        where TShapeModel : class
        where TConnectionModel : class
    {

        /// <summary>
        /// Serializes current DiagramShapeDefaultsFillGradientSettings to a Dictionary
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            // Center, Start and End are added here rather than in SerializeSettings, so an
            // override of SerializeSettings still gets them. They overwrite any same keys that
            // override adds.
            var json = SerializeSettings();

            // Each array is written whenever it is non-null, even when empty. Its length is not
            // checked.
            if (Center != null)
            {
                json["center"] = Center;
            }

            if (Start != null)
            {
                json["start"] = Start;
            }

            if (End != null)
            {
                json["end"] = End;
            }

            return json;
        }

        public double[] Center { get; set; }

        public double[] Start { get; set; }

        public double[] End { get; set; }

        /// <summary>
        /// Gradient type.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the linear gradient stops collection.
        /// </summary>
        public List<DiagramShapeDefaultsFillGradientSettingsStop<TShapeModel, TConnectionModel>> Stops { get; set; } = new List<DiagramShapeDefaultsFillGradientSettingsStop<TShapeModel, TConnectionModel>>();

        /// <summary>
        /// Radial gradients radius.
        /// </summary>
        public double? Radius { get; set; }

        /// <summary>
        /// Reference to the diagram.
        /// </summary>
        public Diagram<TShapeModel, TConnectionModel> Diagram { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()

        {
            var json = new Dictionary<string, object>();

            if (Type?.HasValue() == true)
            {
                json["type"] = Type;
            }

            if (Radius.HasValue)
            {
                json["radius"] = Radius;
            }

            // Select is lazy. The stored value is the unevaluated query, so each stop is
            // serialized again whenever the result is enumerated. Changes to Stops before then
            // show up in the output.
            var stops = Stops.Select(i => i.Serialize());
            // An empty Stops list leaves out the "stops" key.
            if (stops.Any())
            {
                json["stops"] = stops;
            }

            return json;
        }
    }
}
