/*
 * Collects the stroke options for the default end cap into a dictionary and adds a key only for
 * each property that was set. An untouched instance yields an empty dictionary, which the end-cap
 * settings then leave out.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    using Kendo.Mvc.Extensions;

    public class DiagramConnectionDefaultsEndCapStrokeSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        public System.Collections.Generic.Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string? Color { get; set; }

        public DiagramDashType? DashType { get; set; }

        public double? Width { get; set; }

        public DiagramStrokeLineCap? LineCap { get; set; }

        public DiagramStrokeLineJoin? LineJoin { get; set; }

        public Diagram<TShapeModel, TConnectionModel> Diagram { get; set; }

        protected virtual System.Collections.Generic.Dictionary<string, object> SerializeSettings()
        {
            System.Collections.Generic.Dictionary<string, object> obj = new System.Collections.Generic.Dictionary<string, object>();

            if (Color?.HasValue() == true)
            {
                obj["color"] = Color;
            }
            if (DashType.HasValue)
            {
                // Enum options are written as the result of their Serialize() extension rather
                // than as the enum value itself.
                obj["dashType"] = DashType.Serialize();
            }
            if (Width.HasValue)
            {
                // Width is stored only when present; zero counts as set and is written.
                obj["width"] = Width;
            }
            if (LineCap.HasValue)
            {
                obj["lineCap"] = LineCap.Serialize();
            }
            if (LineJoin.HasValue)
            {
                obj["lineJoin"] = LineJoin.Serialize();
            }
            return obj;
        }
    }
}
