/*
 * Builds the rotate options by serializing the Fill and Stroke children and nesting each non-empty
 * result under fill and stroke. Both children are created together with this object and exposed
 * read-only, so their settings are configured in place and persist between calls. With nothing set
 * on either child, the method returns an empty dictionary.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class DiagramEditableRotateSettings<TShapeModel, TConnectionModel>
        where TShapeModel : class
        where TConnectionModel : class 
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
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
            
            // Each child is serialized once per call, and that one result serves both for the
            // emptiness test and as the stored value.
            Dictionary<string, object> fillSerialized = Fill.Serialize();
            if (fillSerialized.Any())
            {
                options["fill"] = fillSerialized;
            };

            Dictionary<string, object> strokeSerialized = Stroke.Serialize();
            if (strokeSerialized.Any())
            {
                options["stroke"] = strokeSerialized;
            }

            return options;
        }

        public DiagramEditableRotateFillSettings<TShapeModel, TConnectionModel> Fill { get; } = new DiagramEditableRotateFillSettings<TShapeModel, TConnectionModel>();

        public DiagramEditableRotateStrokeSettings<TShapeModel, TConnectionModel> Stroke { get; } = new DiagramEditableRotateStrokeSettings<TShapeModel, TConnectionModel>();
    }
}
