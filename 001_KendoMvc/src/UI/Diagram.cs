/*
 * Builds dictionaries describing the fill and stroke of a diagram connection's editable midpoint,
 * keyed by lower-case option names. Each settings object writes only the values that were set. The
 * midpoint settings call Fill.Serialize and Stroke.Serialize and nest each result under "fill" or
 * "stroke" only when it has entries, so unset groups are left out. The Diagram reference is
 * carried along but is not read during serialization.
 */
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class DiagramConnectionEditablePointsMidpointFillSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        public System.Collections.Generic.Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Color { get; set; }

        public double? Opacity { get; set; }

        public Kendo.Mvc.UI.Diagram<TShapeModel, TConnectionModel> Diagram { get; set; }

        protected virtual System.Collections.Generic.Dictionary<string, object> SerializeSettings()
        {
            System.Collections.Generic.Dictionary<string, object> dictionary = new System.Collections.Generic.Dictionary<string, object>();
            // A null Color is skipped by the null-conditional. A non-null one is written only when
            // the HasValue extension returns true.
            if (Color?.HasValue() == true)
            {
                dictionary["color"] = Color;
            }

            if (Opacity.HasValue)
            {
                dictionary["opacity"] = Opacity;
            }

            return dictionary;
        }
    }

    public class DiagramConnectionEditablePointsMidpointSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        public System.Collections.Generic.Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Fill and Stroke are created with the object and have no setter, so callers configure
        /// them in place rather than replacing them.
        /// </summary>
        public DiagramConnectionEditablePointsMidpointFillSettings<TShapeModel, TConnectionModel> Fill { get; } = new DiagramConnectionEditablePointsMidpointFillSettings<TShapeModel, TConnectionModel>();

        public DiagramConnectionEditablePointsMidpointStrokeSettings<TShapeModel, TConnectionModel> Stroke { get; } = new DiagramConnectionEditablePointsMidpointStrokeSettings<TShapeModel, TConnectionModel>();

        public double? Radius { get; set; }

        public Kendo.Mvc.UI.Diagram<TShapeModel, TConnectionModel> Diagram { get; set; }

        protected virtual System.Collections.Generic.Dictionary<string, object> SerializeSettings()
        {
            System.Collections.Generic.Dictionary<string, object> dictionary = new System.Collections.Generic.Dictionary<string, object>();
            System.Collections.Generic.Dictionary<string, object> fill = Fill.Serialize();
            // For example, with no fill color or opacity set, fill is empty and no "fill" key is
            // added.
            if (fill.Any())
            {
                dictionary["fill"] = fill;
            }

            System.Collections.Generic.Dictionary<string, object> stroke = Stroke.Serialize();
            if (stroke.Any())
            {
                dictionary["stroke"] = stroke;
            }

            // A Radius of zero is still written; only null is omitted.
            if (Radius.HasValue)
            {
                dictionary["radius"] = Radius;
            }

            return dictionary;
        }
    }
}
