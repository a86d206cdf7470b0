/*
 * Builds the option dictionary for resize handles. It copies each set scalar property under a
 * camelCase key and nests the dictionaries produced by the Fill, Hover and Stroke child settings
 * objects. The public Serialize passes straight to the protected virtual SerializeSettings, so a
 * derived class that overrides it changes what Serialize returns. Unset nullable values, strings
 * that fail the null and HasValue checks, and child dictionaries with no entries are left out. An
 * untouched object therefore yields an empty dictionary, which DiagramEditableResizeSettings
 * treats as nothing to write under its handles key.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class DiagramEditableResizeHandlesSettings<TShapeModel, TConnectionModel>
        where TShapeModel : class
        where TConnectionModel : class 
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// A plain string fill that, when set, is written under fill in place of the Fill object's
        /// dictionary.
        /// </summary>
        internal string FillValue
        {
            get; set;
        }

        public double? Height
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
            
            // FillValue takes precedence over Fill. While FillValue is non-null and passes
            // HasValue, whatever was set on Fill is not serialized at all. Fill.Serialize is
            // called only when FillValue is null or fails that check.
            if (FillValue != null && FillValue.HasValue())
            {
                options["fill"] = FillValue;
            }
            else
            {
                Dictionary<string, object> fillSerialized = Fill.Serialize();
                if (fillSerialized.Any())
                {
                    options["fill"] = fillSerialized;
                }
            };

            if (Height.HasValue)
            {
                options["height"] = Height;
            };

            // Hover and Stroke are serialized on every call, and each key is added only if its
            // child returned at least one entry.
            Dictionary<string, object> hoverSerialized = Hover.Serialize();
            if (hoverSerialized.Any())
            {
                options["hover"] = hoverSerialized;
            }

            Dictionary<string, object> strokeSerialized = Stroke.Serialize();
            if (strokeSerialized.Any())
            {
                options["stroke"] = strokeSerialized;
            }

            if (Width.HasValue)
            {
                options["width"] = Width;
            };

            return options;
        }

        public DiagramEditableResizeHandlesFillSettings<TShapeModel, TConnectionModel> Fill { get; } = new DiagramEditableResizeHandlesFillSettings<TShapeModel, TConnectionModel>();

        public DiagramEditableResizeHandlesHoverSettings<TShapeModel, TConnectionModel> Hover { get; } = new DiagramEditableResizeHandlesHoverSettings<TShapeModel, TConnectionModel>();

        public DiagramEditableResizeHandlesStrokeSettings<TShapeModel, TConnectionModel> Stroke { get; } = new DiagramEditableResizeHandlesStrokeSettings<TShapeModel, TConnectionModel>();
    }
}
