/*
 * Produces the hover options for default connections, which consist only of a nested stroke
 * dictionary. When the stroke child has nothing set, the result is an empty dictionary, so a
 * caller that skips empty children emits no hover key at all.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;

    using Kendo.Mvc.Extensions;

    public class DiagramConnectionDefaultsHoverSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        public DiagramConnectionDefaultsHoverStrokeSettings<TShapeModel, TConnectionModel> Stroke { get; } = new DiagramConnectionDefaultsHoverStrokeSettings<TShapeModel, TConnectionModel>();

        public System.Collections.Generic.Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public Diagram<TShapeModel, TConnectionModel> Diagram { get; set; }

        protected virtual System.Collections.Generic.Dictionary<string, object> SerializeSettings()
        {
            System.Collections.Generic.Dictionary<string, object> obj = new System.Collections.Generic.Dictionary<string, object>();
            System.Collections.Generic.Dictionary<string, object> serialized = Stroke.Serialize();
            // Empty stroke output is dropped rather than written as an empty object.
            if (serialized.Any()) { obj["stroke"] = serialized; }
            return obj;
        }
    }
}
