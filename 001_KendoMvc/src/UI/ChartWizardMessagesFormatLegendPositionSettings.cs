/*
 * Holds the legend-position texts for the default choice and the four sides. SerializeSettings
 * copies each string under its lowercase key only when it is non-null and HasValue() returns true.
 * The legend settings nest the result under "position" and drop it when it is empty.
 */
using System.Collections.Generic;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure.Implementation;

    public class ChartWizardMessagesFormatLegendPositionSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Default { get; set; }

        public string Top { get; set; }

        public string Bottom { get; set; }

        public string Left { get; set; }

        public string Right { get; set; }

        public ChartWizard<T> ChartWizard { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // If Default is the only value set, the result is a single "default" entry.
            if (Default?.HasValue() == true)
            {
                settings["default"] = Default;
            }

            if (Top?.HasValue() == true)
            {
                settings["top"] = Top;
            }

            if (Bottom?.HasValue() == true)
            {
                settings["bottom"] = Bottom;
            }

            if (Left?.HasValue() == true)
            {
                settings["left"] = Left;
            }

            if (Right?.HasValue() == true)
            {
                settings["right"] = Right;
            }

            return settings;
        }
    }
}
