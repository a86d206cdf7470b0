/*
 * Holds where a connection's content sits and turns that into a client dictionary, writing each
 * axis only when it is set.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The options DiagramConnectionContentPositionSettingsBuilder sets; only what is set is written.
    /// </summary>
    public class DiagramConnectionContentPositionSettings<TShapeModel, TConnectionModel>
        where TShapeModel : class
        where TConnectionModel : class
    {
        public DiagramConnectionPositionVertical? Vertical { get; set; }

        public DiagramConnectionPositionHorizontal? Horizontal { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            // Enum values go through their extensions, so Vertical = Bottom and Horizontal = Left
            // give {"vertical": "bottom", "horizontal": "left"}.
            if (Vertical.HasValue)
            {
                settings["vertical"] = Vertical.Value.Serialize();
            }
            if (Horizontal.HasValue)
            {
                settings["horizontal"] = Horizontal.Value.Serialize();
            }

            return settings;
        }
    }
}
