/*
 * Collects the defaults for the connectors of every shape and turns them into one dictionary for
 * the client. Width, Height and Offset are written when not null. The nested Hover, Fill and
 * Stroke objects always exist; each is serialized in turn and added only when its dictionary is
 * not empty. Fill and stroke can each also be given as a single string, and that string takes the
 * key in place of the object.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The options DiagramShapeDefaultsConnectorDefaultsSettingsBuilder sets; only what is set is written.
    /// </summary>
    public class DiagramShapeDefaultsConnectorDefaultsSettings<TShapeModel, TConnectionModel>
        where TShapeModel : class
        where TConnectionModel : class
    {
        public double? Width { get; set; }

        public double? Height { get; set; }

        public DiagramShapeDefaultsConnectorDefaultsHoverSettings<TShapeModel, TConnectionModel> Hover { get; } = new DiagramShapeDefaultsConnectorDefaultsHoverSettings<TShapeModel, TConnectionModel>();

        /// <summary>
        /// Internal string form of the fill; when it passes HasValue, Serialize writes it and
        /// ignores Fill.
        /// </summary>
        internal string FillValue { get; set; }

        public DiagramShapeDefaultsConnectorDefaultsFillSettings<TShapeModel, TConnectionModel> Fill { get; } = new DiagramShapeDefaultsConnectorDefaultsFillSettings<TShapeModel, TConnectionModel>();

        internal string StrokeValue { get; set; }

        public DiagramShapeDefaultsConnectorDefaultsStrokeSettings<TShapeModel, TConnectionModel> Stroke { get; } = new DiagramShapeDefaultsConnectorDefaultsStrokeSettings<TShapeModel, TConnectionModel>();

        public double? Offset { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Width.HasValue)
            {
                settings["width"] = Width;
            }
            if (Height.HasValue)
            {
                settings["height"] = Height;
            }
            // Hover is serialized on every call, but an empty result leaves the hover key out
            // rather than sending an empty object.
            var hoverSettings = Hover.Serialize();
            if (hoverSettings.Any())
            {
                settings["hover"] = hoverSettings;
            }
            // The string is checked first. With FillValue set, the options in Fill are never
            // serialized, even if some were set, so the fill key holds either the string or the
            // object, never a mix.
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
            // Same rule as fill: a set StrokeValue hides every option in Stroke.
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
            if (Offset.HasValue)
            {
                settings["offset"] = Offset;
            }

            return settings;
        }
    }
}
