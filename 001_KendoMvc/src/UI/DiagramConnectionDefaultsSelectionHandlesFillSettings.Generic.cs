/*
 * Holds the fill colour for the selection handles of default connections and writes it under
 * "color" only when it is set; otherwise the dictionary is empty.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    using Kendo.Mvc.Extensions;

    public class DiagramConnectionDefaultsSelectionHandlesFillSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        public System.Collections.Generic.Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string? Color { get; set; }

        public Diagram<TShapeModel, TConnectionModel> Diagram { get; set; }

        protected virtual System.Collections.Generic.Dictionary<string, object> SerializeSettings()
        {
            System.Collections.Generic.Dictionary<string, object> obj = new System.Collections.Generic.Dictionary<string, object>();

            // The ?. and == true pair treats null the same as a colour that HasValue() rejects, so
            // neither case adds a key.
            if (Color?.HasValue() == true)
            {
                obj["color"] = Color;
            }
            return obj;
        }
    }
}
