/*
 * Builds the dictionary that describes one end cap in the diagram's default connection settings.
 * Serialize hands off to the virtual SerializeSettings, which writes only the options that were
 * set and nests the dictionaries of the Fill, Stroke and Anchor child objects. Fill and stroke can
 * each come from an internal plain string or from the child object, and the string takes
 * precedence. An end cap with nothing set serializes to an empty dictionary.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;

    using Kendo.Mvc.Extensions;

    public class DiagramConnectionDefaultsEndCapSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// Created once with the instance and never replaced, so callers configure it in place; its
        /// dictionary is used only when FillValue is not set.
        /// </summary>
        public DiagramConnectionDefaultsEndCapFillSettings<TShapeModel, TConnectionModel> Fill { get; } = new DiagramConnectionDefaultsEndCapFillSettings<TShapeModel, TConnectionModel>();

        public DiagramConnectionDefaultsEndCapStrokeSettings<TShapeModel, TConnectionModel> Stroke { get; } = new DiagramConnectionDefaultsEndCapStrokeSettings<TShapeModel, TConnectionModel>();

        public DiagramConnectionDefaultsEndCapAnchorSettings<TShapeModel, TConnectionModel> Anchor { get; } = new DiagramConnectionDefaultsEndCapAnchorSettings<TShapeModel, TConnectionModel>();

        public System.Collections.Generic.Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// When HasValue() reports a value, this string is written as "fill" and the Fill child is
        /// not read at all.
        /// </summary>
        internal string FillValue { get; set; }

        internal string StrokeValue { get; set; }

        public string Type { get; set; }

        public string? Path { get; set; }

        public double? Radius { get; set; }

        public Diagram<TShapeModel, TConnectionModel> Diagram { get; set; }

        protected virtual System.Collections.Generic.Dictionary<string, object> SerializeSettings()
        {
            System.Collections.Generic.Dictionary<string, object> obj = new System.Collections.Generic.Dictionary<string, object>();

            // Example: FillValue "red" with Fill.Color "blue" gives fill = "red"; FillValue null
            // with the same Fill gives fill = { color: "blue" }.
            if (FillValue?.HasValue() == true)
            {
                obj["fill"] = FillValue;
            }
            else
            {
                System.Collections.Generic.Dictionary<string, object> serialized = Fill.Serialize();
                // An empty child dictionary is skipped, so the key stays absent instead of holding
                // an empty object.
                if (serialized.Any()) { obj["fill"] = serialized; }
            }

            if (StrokeValue?.HasValue() == true)
            {
                obj["stroke"] = StrokeValue;
            }
            else
            {
                System.Collections.Generic.Dictionary<string, object> serialized = Stroke.Serialize();
                if (serialized.Any()) { obj["stroke"] = serialized; }
            }
            if (Type?.HasValue() == true)
            {
                obj["type"] = Type;
            }
            if (Path?.HasValue() == true)
            {
                obj["path"] = Path;
            }
            // The anchor has no string alternative; its dictionary is added whenever it has at
            // least one key.
            System.Collections.Generic.Dictionary<string, object> anchor = Anchor.Serialize();
            if (anchor.Any()) { obj["anchor"] = anchor; }
            if (Radius.HasValue)
            {
                obj["radius"] = Radius;
            }
            return obj;
        }
    }
}
