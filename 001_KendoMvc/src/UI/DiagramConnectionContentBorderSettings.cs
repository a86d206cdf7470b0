/*
 * Holds the border of a connection's content and turns it into a client dictionary, adding each
 * key only when its value is set.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The options DiagramConnectionContentBorderSettingsBuilder sets; only what is set is written.
    /// </summary>
    public class DiagramConnectionContentBorderSettings<TShapeModel, TConnectionModel>
        where TShapeModel : class
        where TConnectionModel : class
    {
        public string Color { get; set; }

        public double? Width { get; set; }

        public DiagramDashType? DashType { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Color.HasValue())
            {
                settings["color"] = Color;
            }
            // A width of 0 is still written, as only a missing value is skipped.
            if (Width.HasValue)
            {
                settings["width"] = Width;
            }
            if (DashType.HasValue)
            {
                // The enum goes through its extension, so LongDashDot is written as "longDashDot".
                settings["dashType"] = DashType.Value.Serialize();
            }

            return settings;
        }
    }
}
