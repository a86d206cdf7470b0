using System.Collections.Generic;
using System.Linq;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The selection options of the diagram: the key of multiple selection, whether several items
    /// can be selected, and the fill of the selection rectangle; only what is set is written.
    /// </summary>
    public class DiagramSelectableSettings<TShapeModel, TConnectionModel>
        where TShapeModel : class
        where TConnectionModel : class
    {
        public DiagramSelectableKey? Key { get; set; }

        public bool? Multiple { get; set; }

        public DiagramSelectableFillSettings<TShapeModel, TConnectionModel> Fill { get; } = new DiagramSelectableFillSettings<TShapeModel, TConnectionModel>();

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Key.HasValue)
            {
                settings["key"] = Key.Value.Serialize();
            }
            if (Multiple.HasValue)
            {
                settings["multiple"] = Multiple;
            }
            var fill = Fill.Serialize();
            if (fill.Any())
            {
                settings["fill"] = fill;
            }

            return settings;
        }
    }
}
