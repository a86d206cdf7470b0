/*
 * Holds two background texts, Default and Color, and serializes them under "default" and "color",
 * skipping any that is null or fails HasValue(). An empty result makes the chart-area settings
 * omit "background".
 */
using System.Collections.Generic;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure.Implementation;

    public class ChartWizardMessagesFormatChartAreaBackgroundSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Default { get; set; }

        public string Color { get; set; }

        public ChartWizard<T> ChartWizard { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Default?.HasValue() == true)
            {
                settings["default"] = Default;
            }

            if (Color?.HasValue() == true)
            {
                settings["color"] = Color;
            }

            return settings;
        }
    }
}
