/*
 * Describes a hover fill and stroke, each given either as an internal string value or as a nested
 * settings object, and turns them into a dictionary. The string wins when set. Otherwise the
 * nested object's Serialize result is used, and only when it has entries. FillValue and
 * StrokeValue are internal, so only code in the same assembly can set the string forms, and the
 * nested objects are read-only and filled in place.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The options DiagramShapeDefaultsConnectorDefaultsHoverSettingsBuilder sets; only what is set is written.
    /// </summary>
    public class DiagramShapeDefaultsConnectorDefaultsHoverSettings<TShapeModel, TConnectionModel>
        where TShapeModel : class
        where TConnectionModel : class
    {
        internal string FillValue { get; set; }

        public DiagramShapeDefaultsConnectorDefaultsHoverFillSettings<TShapeModel, TConnectionModel> Fill { get; } = new DiagramShapeDefaultsConnectorDefaultsHoverFillSettings<TShapeModel, TConnectionModel>();

        internal string StrokeValue { get; set; }

        public DiagramShapeDefaultsConnectorDefaultsHoverStrokeSettings<TShapeModel, TConnectionModel> Stroke { get; } = new DiagramShapeDefaultsConnectorDefaultsHoverStrokeSettings<TShapeModel, TConnectionModel>();

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            // FillValue "gray" gives fill "gray", and Fill is then not serialized at all.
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
            if (StrokeValue.HasValue())
            {
                settings["stroke"] = StrokeValue;
            }
            else
            {
                // Without a StrokeValue, the stroke key appears only if the nested Stroke produced
                // at least one entry.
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
