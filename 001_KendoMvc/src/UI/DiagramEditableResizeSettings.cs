/*
 * Produces the resize options dictionary. The Handles child is serialized first and nested under
 * handles only if it yields entries, then Offset is added when it has a value. An object with
 * neither Offset nor any handle setting returns an empty dictionary.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class DiagramEditableResizeSettings<TShapeModel, TConnectionModel>
        where TShapeModel : class
        where TConnectionModel : class 
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Specifies the offset between the resize handles and the selection rectangle. </summary>
        public double? Offset
        {
            get; set;
        }

        public bool? Enabled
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

            Dictionary<string, object> handlesSerialized = Handles.Serialize();
            if (handlesSerialized.Any())
            {
                options["handles"] = handlesSerialized;
            }
            
            if (Offset.HasValue)
            {
                options["offset"] = Offset;
            };

            return options;
        }

        /// <summary>
        /// Created together with this object and exposed read-only, so callers configure handles by
        /// changing this instance rather than replacing it.
        /// </summary>
        public DiagramEditableResizeHandlesSettings<TShapeModel, TConnectionModel> Handles { get; } = new DiagramEditableResizeHandlesSettings<TShapeModel, TConnectionModel>();
    }
}
