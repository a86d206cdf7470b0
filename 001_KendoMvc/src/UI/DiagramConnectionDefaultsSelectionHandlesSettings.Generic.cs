/*
 * Builds the options for the handles shown on a selected default connection: fill, stroke, width
 * and height. Fill comes from the internal FillValue string, or from the nested Fill object when
 * that string is unset. Stroke always comes from the nested Stroke object. Each nested dictionary
 * is added only if it is non-empty, and each numeric size only when it has a value, so an
 * unconfigured instance returns an empty dictionary.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;

    using Kendo.Mvc.Extensions;

    public class DiagramConnectionDefaultsSelectionHandlesSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        public DiagramConnectionDefaultsSelectionHandlesFillSettings<TShapeModel, TConnectionModel> Fill { get; } = new DiagramConnectionDefaultsSelectionHandlesFillSettings<TShapeModel, TConnectionModel>();

        public DiagramConnectionDefaultsSelectionHandlesStrokeSettings<TShapeModel, TConnectionModel> Stroke { get; } = new DiagramConnectionDefaultsSelectionHandlesStrokeSettings<TShapeModel, TConnectionModel>();

        public System.Collections.Generic.Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Takes precedence over Fill: once this is set, Fill's colour is never consulted.
        /// </summary>
        internal string FillValue { get; set; }

        public double? Width { get; set; }

        public double? Height { get; set; }

        public Diagram<TShapeModel, TConnectionModel> Diagram { get; set; }

        protected virtual System.Collections.Generic.Dictionary<string, object> SerializeSettings()
        {
            System.Collections.Generic.Dictionary<string, object> obj = new System.Collections.Generic.Dictionary<string, object>();

            if (FillValue?.HasValue() == true)
            {
                obj["fill"] = FillValue;
            }
            else
            {
                System.Collections.Generic.Dictionary<string, object> serialized = Fill.Serialize();
                if (serialized.Any()) { obj["fill"] = serialized; }
            }
            // Stroke has no string alternative here, so its dictionary is written whenever it has
            // at least one key.
            System.Collections.Generic.Dictionary<string, object> stroke = Stroke.Serialize();
            if (stroke.Any()) { obj["stroke"] = stroke; }
            // Width and Height are independent; setting only Height to 8, for example, yields {
            // height: 8 } with no width key.
            if (Width.HasValue)
            {
                obj["width"] = Width;
            }
            if (Height.HasValue)
            {
                obj["height"] = Height;
            }
            return obj;
        }
    }
}
