/*
 * Serializes the outline of the rotation handle into color and width entries, adding each only
 * when its property is set. DiagramEditableRotateSettings nests the result under stroke unless it
 * is empty.
 */
using System.Collections.Generic;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class DiagramEditableRotateStrokeSettings<TShapeModel, TConnectionModel>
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

        public double? Width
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

            // Width is stored as the nullable double itself, so the dictionary holds the boxed
            // number, for example 2.0 for a width of 2.
            if (Width.HasValue)
            {
                options["width"] = Width;
            };

            return options;
        }
    }
}
