/*
 * Turns the outline settings of resize handles into a dictionary with color, dashType and width
 * entries, adding each only when its property is set. DiagramEditableResizeHandlesSettings nests
 * the result under stroke and drops it when it is empty.
 */
using System.Collections.Generic;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class DiagramEditableResizeHandlesStrokeSettings<TShapeModel, TConnectionModel>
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

        /// <summary>
        /// Specifies the shape outline style.
        /// </summary>
        public DiagramDashType? DashType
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

            // DashType is not stored as the enum itself but as whatever its Serialize extension
            // returns for that value.
            if (DashType.HasValue)
            {
                options["dashType"] = DashType.Serialize();
            };

            if (Width.HasValue)
            {
                options["width"] = Width;
            };

            return options;
        }
    }
}
