/*
 * Wraps the selection options for default connections, whose only content is the handles
 * dictionary. Serialize goes through the virtual SerializeSettings, so a subclass can change the
 * output. Nothing is added when the handles have no options set.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;

    using Kendo.Mvc.Extensions;

    public class DiagramConnectionDefaultsSelectionSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        public DiagramConnectionDefaultsSelectionHandlesSettings<TShapeModel, TConnectionModel> Handles { get; } = new DiagramConnectionDefaultsSelectionHandlesSettings<TShapeModel, TConnectionModel>();

        public System.Collections.Generic.Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public Diagram<TShapeModel, TConnectionModel> Diagram { get; set; }

        protected virtual System.Collections.Generic.Dictionary<string, object> SerializeSettings()
        {
            System.Collections.Generic.Dictionary<string, object> obj = new System.Collections.Generic.Dictionary<string, object>();
            System.Collections.Generic.Dictionary<string, object> serialized = Handles.Serialize();
            // Example: handles with only Width 10 produce { handles: { width: 10 } }; with nothing
            // set, the result is {}.
            if (serialized.Any()) { obj["handles"] = serialized; }
            return obj;
        }
    }
}
