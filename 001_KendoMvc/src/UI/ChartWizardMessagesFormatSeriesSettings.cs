/*
 * Holds the series texts of the format panel: the expand label, the apply-to and all-series
 * labels, color and show-labels. SerializeSettings copies each under its camel-case key only when
 * it is non-null and HasValue() returns true, and it has no nested objects. The format settings
 * drop the "series" key when the result is empty.
 */
using System.Collections.Generic;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure.Implementation;

    public class ChartWizardMessagesFormatSeriesSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string ExpandText { get; set; }

        public string ApplyTo { get; set; }

        public string AllSeries { get; set; }

        public string Color { get; set; }

        public string ShowLabels { get; set; }

        public ChartWizard<T> ChartWizard { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (ExpandText?.HasValue() == true)
            {
                settings["expandText"] = ExpandText;
            }

            // For example, ApplyTo set and AllSeries left null yields "applyTo" without
            // "allSeries".
            if (ApplyTo?.HasValue() == true)
            {
                settings["applyTo"] = ApplyTo;
            }

            if (AllSeries?.HasValue() == true)
            {
                settings["allSeries"] = AllSeries;
            }

            if (Color?.HasValue() == true)
            {
                settings["color"] = Color;
            }

            if (ShowLabels?.HasValue() == true)
            {
                settings["showLabels"] = ShowLabels;
            }

            return settings;
        }
    }
}
