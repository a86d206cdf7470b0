/*
 * Builds the notes section of the axis options. It combines a position string with the serialized
 * icon, label and line sub-objects, which this class creates and owns. Each child is serialized
 * through its own Serialize call and nested under its key only when it produced entries. An
 * unconfigured notes object therefore serializes to an empty dictionary.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;


namespace Kendo.Mvc.UI
{
    public class StockChartNavigatorCategoryAxisNotesSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
        /// <summary>
        /// The three child settings are created eagerly and have no setters, so they are never null
        /// and are configured in place.
        /// </summary>
        public StockChartNavigatorCategoryAxisNotesIconSettings<T> Icon { get; } = new StockChartNavigatorCategoryAxisNotesIconSettings<T>();
        public StockChartNavigatorCategoryAxisNotesLabelSettings<T> Label { get; } = new StockChartNavigatorCategoryAxisNotesLabelSettings<T>();
        public StockChartNavigatorCategoryAxisNotesLineSettings<T> Line { get; } = new StockChartNavigatorCategoryAxisNotesLineSettings<T>();
        public string Position { get; set; }

        public StockChart<T> StockChart { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if(Position.HasValue()) {
               result["position"] = Position;
            }
            // Each child is checked with Any before it is attached, so a child with no options set
            // adds no icon, label or line key.
            var iconSettings = Icon.Serialize();
            if (iconSettings.Any())
            {
                result["icon"] = iconSettings;
            }
            var labelSettings = Label.Serialize();
            if (labelSettings.Any())
            {
                result["label"] = labelSettings;
            }
            var lineSettings = Line.Serialize();
            if (lineSettings.Any())
            {
                result["line"] = lineSettings;
            }

            return result;
        }
    }
}
