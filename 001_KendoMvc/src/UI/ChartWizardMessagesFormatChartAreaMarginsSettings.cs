/*
 * Holds the chart-area margin texts for the default entry and the four sides. SerializeSettings
 * adds each string under its camel-case key only when it is non-null and HasValue() returns true.
 * Setting just Left and Top, for instance, gives a two-entry dictionary with "left" and "top". An
 * empty result makes the chart-area settings omit "margins".
 */
using System.Collections.Generic;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure.Implementation;

    public class ChartWizardMessagesFormatChartAreaMarginsSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Default { get; set; }

        public string Left { get; set; }

        public string Right { get; set; }

        public string Top { get; set; }

        public string Bottom { get; set; }

        public ChartWizard<T> ChartWizard { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Default?.HasValue() == true)
            {
                settings["default"] = Default;
            }

            if (Left?.HasValue() == true)
            {
                settings["left"] = Left;
            }

            if (Right?.HasValue() == true)
            {
                settings["right"] = Right;
            }

            if (Top?.HasValue() == true)
            {
                settings["top"] = Top;
            }

            if (Bottom?.HasValue() == true)
            {
                settings["bottom"] = Bottom;
            }

            return settings;
        }
    }
}
