/*
 * Holds the two reordering switches of a tile layout and writes each only when set. With neither
 * set it adds nothing to the dictionary, and TileLayout then leaves out its "reorderable" key.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The reordering settings of the TileLayout.
    /// </summary>
    public class TileLayoutReorderableSettings : JsonObject
    {
        public bool? Enabled { get; set; }

        public bool? ClickMoveClick { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Enabled.HasValue)
            {
                json["enabled"] = Enabled;
            }

            if (ClickMoveClick.HasValue)
            {
                json["clickMoveClick"] = ClickMoveClick;
            }
        }
    }
}
