using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Extensions;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Mvc.Rendering;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Specifies the appearance of the fill color and gradient for a diagram shape.
    /// </summary>
    public class DiagramShapeFillSettings : JsonObject
    {
        /// <summary>
        /// Gradient is created up front so Serialize can call ToJson on it without a null check.
        /// </summary>
        public DiagramShapeFillSettings()
        {
            Gradient = new DiagramShapeFillGradientSettings();
        }
        /// <summary>
        /// The fill color of the shape.
        /// </summary>
        public string Color { get; set; }
        /// <summary>
        /// The opacity of the fill color.
        /// </summary>
        public double? Opacity { get; set; }
        /// <summary>
        /// The initializer for the settings of the gradient color.
        /// </summary>
        public DiagramShapeFillGradientSettings Gradient { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Color.HasValue())
            {
                json["color"] = Color;
            }

            // Only null is skipped, so an opacity of 0 is still written.
            if (Opacity.HasValue)
            {
                json["opacity"] = Opacity;
            }

            // An untouched gradient gives an empty dictionary, so the key is left out.
            var gradient = Gradient.ToJson();
            if (gradient.Any())
            {
                json["gradient"] = gradient;
            }
        }
    }
}
