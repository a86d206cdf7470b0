using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The defaults every connection of the diagram starts from; only what is set is written.
    /// </summary>
    public class DiagramConnectionDefaultsSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        public DiagramConnectionDefaultsSettings()
        {
            Stroke = new DiagramConnectionDefaultsStrokeSettings<TShapeModel, TConnectionModel>();
        }

        public string Type { get; set; }

        public string StartCap { get; set; }

        public string EndCap { get; set; }

        public bool? Editable { get; set; }

        public DiagramConnectionDefaultsStrokeSettings<TShapeModel, TConnectionModel> Stroke { get; private set; }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Type.HasValue())
            {
                settings["type"] = Type;
            }
            if (StartCap.HasValue())
            {
                settings["startCap"] = StartCap;
            }
            if (EndCap.HasValue())
            {
                settings["endCap"] = EndCap;
            }
            if (Editable.HasValue)
            {
                settings["editable"] = Editable;
            }
            var stroke = Stroke.Serialize();
            if (stroke.Any())
            {
                settings["stroke"] = stroke;
            }
            return settings;
        }
    }
}
