/*
 * Holds the hover look of a default shape's connectors, a fill and a stroke, and turns it into a
 * dictionary. Each of the two can be given as one string or as an object of options; a set string
 * is written and the object is then skipped. An object with nothing set adds no key, so a wholly
 * unset hover gives an empty dictionary.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The options DiagramShapeDefaultsConnectorHoverSettingsBuilder sets; only what is set is written.
    /// </summary>
    public class DiagramShapeDefaultsConnectorHoverSettings<TShapeModel, TConnectionModel>
        where TShapeModel : class
        where TConnectionModel : class
    {
        /// <summary>
        /// Internal, so it is set from within this assembly; in Serialize it takes precedence over
        /// Fill.
        /// </summary>
        internal string FillValue { get; set; }

        public DiagramShapeDefaultsConnectorHoverFillSettings<TShapeModel, TConnectionModel> Fill { get; } = new DiagramShapeDefaultsConnectorHoverFillSettings<TShapeModel, TConnectionModel>();

        internal string StrokeValue { get; set; }

        public DiagramShapeDefaultsConnectorHoverStrokeSettings<TShapeModel, TConnectionModel> Stroke { get; } = new DiagramShapeDefaultsConnectorHoverStrokeSettings<TShapeModel, TConnectionModel>();

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (FillValue.HasValue())
            {
                settings["fill"] = FillValue;
            }
            else
            {
                var fillSettings = Fill.Serialize();
                if (fillSettings.Any())
                {
                    settings["fill"] = fillSettings;
                }
            }
            // StrokeValue wins the same way: when set, it is written and Stroke's options are
            // ignored.
            if (StrokeValue.HasValue())
            {
                settings["stroke"] = StrokeValue;
            }
            else
            {
                var strokeSettings = Stroke.Serialize();
                if (strokeSettings.Any())
                {
                    settings["stroke"] = strokeSettings;
                }
            }

            return settings;
        }
    }
}
