/*
 * Collects the editing options of one connection and turns them into a dictionary for the client.
 * Tools and Points are created with the object and have no setter. Each value is added only when
 * it is set.
 */
using System.Collections.Generic;
using System.Linq;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The editing options of one connection: drag, remove, its edit tools and editable points.
    /// </summary>
    public class DiagramConnectionEditableSettings<TShapeModel, TConnectionModel>
        where TShapeModel : class
        where TConnectionModel : class
    {
        public List<DiagramConnectionEditableSettingsTool> Tools { get; } = new List<DiagramConnectionEditableSettingsTool>();

        public bool? Drag { get; set; }

        public bool? Remove { get; set; }

        public DiagramConnectionEditablePointsSettings<TShapeModel, TConnectionModel> Points { get; } = new DiagramConnectionEditablePointsSettings<TShapeModel, TConnectionModel>();

        /// <summary>
        /// The points' settings when they hold any; otherwise Points(false) gives "points": false.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Drag.HasValue)
            {
                settings["drag"] = Drag;
            }
            if (Remove.HasValue)
            {
                settings["remove"] = Remove;
            }
            if (Tools.Any())
            {
                // Each tool is serialized by its own Serialize, and Select with ToList keeps the
                // order in which the tools were added.
                settings["tools"] = Tools.Select(tool => tool.Serialize()).ToList();
            }
            // With no point option set and Enabled not false, no "points" key is written at all.
            var points = Points.Serialize();
            if (points.Any())
            {
                settings["points"] = points;
            }
            else if (Points.Enabled == false)
            {
                settings["points"] = false;
            }

            return settings;
        }
    }
}
