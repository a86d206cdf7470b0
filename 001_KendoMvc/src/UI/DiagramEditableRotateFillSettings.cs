/*
 * Serializes the fill of the rotation handle into a dictionary holding color and opacity, each
 * only when set. DiagramEditableRotateSettings nests the result under fill, or leaves fill out
 * when it is empty.
 */
using System.Collections.Generic;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class DiagramEditableRotateFillSettings<TShapeModel, TConnectionModel>
        where TShapeModel : class
        where TConnectionModel : class 
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Color
        {
            get; set;
        }

        public double? Opacity
        {
            get; set;
        }

        public Diagram<TShapeModel, TConnectionModel> Diagram
        {
            get;
            set;
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> options = new Dictionary<string, object>();
            
            if (Color != null && Color.HasValue())
            {
                options["color"] = Color;
            };

            // Opacity is passed through unchanged with no range check, so any double the caller
            // sets is written, including values outside 0 to 1.
            if (Opacity.HasValue)
            {
                options["opacity"] = Opacity;
            };

            return options;
        }
    }
}
