/*
 * Holds the legend texts of the format panel: the expand label, the show-legend toggle, font, size
 * and color texts with their placeholders, and a nested position object. SerializeSettings writes
 * each string under its camel-case key only when it is non-null and HasValue() returns true. It
 * serializes Position last and attaches it under "position" only if it produced entries. A legend
 * with nothing set returns an empty dictionary, so the format settings leave out "legend".
 */
using System.Collections.Generic;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure.Implementation;
    using System.Linq;

    public class ChartWizardMessagesFormatLegendSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string ExpandText { get; set; }

        /// <summary>
        /// Getter-only and created with the object, so Position is never null and its texts are set
        /// in place.
        /// </summary>
        public ChartWizardMessagesFormatLegendPositionSettings<T> Position { get; } = new ChartWizardMessagesFormatLegendPositionSettings<T>();

        public string ShowLegend { get; set; }

        public string Font { get; set; }

        public string FontPlaceholder { get; set; }

        public string Size { get; set; }

        public string SizePlaceholder { get; set; }

        public string Color { get; set; }

        public ChartWizard<T> ChartWizard { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (ExpandText?.HasValue() == true)
            {
                settings["expandText"] = ExpandText;
            }

            if (ShowLegend?.HasValue() == true)
            {
                settings["showLegend"] = ShowLegend;
            }

            if (Font?.HasValue() == true)
            {
                settings["font"] = Font;
            }

            if (FontPlaceholder?.HasValue() == true)
            {
                settings["fontPlaceholder"] = FontPlaceholder;
            }

            if (Size?.HasValue() == true)
            {
                settings["size"] = Size;
            }

            if (SizePlaceholder?.HasValue() == true)
            {
                settings["sizePlaceholder"] = SizePlaceholder;
            }

            if (Color?.HasValue() == true)
            {
                settings["color"] = Color;
            }

            var positionSettings = Position.Serialize();
            if (positionSettings.Any())
            {
                settings["position"] = positionSettings;
            }

            return settings;
        }
    }
}
