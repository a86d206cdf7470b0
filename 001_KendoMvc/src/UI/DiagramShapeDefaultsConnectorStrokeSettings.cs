/*
 * Holds the stroke of a default shape's connectors and turns it into a dictionary for the client;
 * each option is written only when set, so an empty dictionary means nothing was set.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The options DiagramShapeDefaultsConnectorStrokeSettingsBuilder sets; only what is set is written.
    /// </summary>
    public class DiagramShapeDefaultsConnectorStrokeSettings<TShapeModel, TConnectionModel>
        where TShapeModel : class
        where TConnectionModel : class
    {
        public string Color { get; set; }

        public DiagramDashType? DashType { get; set; }

        public double? Width { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Color.HasValue())
            {
                settings["color"] = Color;
            }
            // The enum is sent as the string its Serialize extension returns, under the key
            // dashType.
            if (DashType.HasValue)
            {
                settings["dashType"] = DashType.Value.Serialize();
            }
            if (Width.HasValue)
            {
                settings["width"] = Width;
            }

            return settings;
        }
    }
}
