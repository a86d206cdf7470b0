/*
 * Holds the value-axis label-format texts for the default choice and for the text, number,
 * currency and percent options. SerializeSettings copies each string under its lowercase key only
 * when it is non-null and HasValue() returns true, so an object with nothing set serializes to an
 * empty dictionary.
 */
using System.Collections.Generic;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure.Implementation;

    public class ChartWizardMessagesFormatValueAxisLabelsLabelFormatSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Default { get; set; }

        public string Text { get; set; }

        public string Number { get; set; }

        public string Currency { get; set; }

        public string Percent { get; set; }

        public ChartWizard<T> ChartWizard { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // Setting just Number and Percent, for example, yields exactly the "number" and
            // "percent" entries.
            if (Default?.HasValue() == true)
            {
                settings["default"] = Default;
            }

            if (Text?.HasValue() == true)
            {
                settings["text"] = Text;
            }

            if (Number?.HasValue() == true)
            {
                settings["number"] = Number;
            }

            if (Currency?.HasValue() == true)
            {
                settings["currency"] = Currency;
            }

            if (Percent?.HasValue() == true)
            {
                settings["percent"] = Percent;
            }

            return settings;
        }
    }
}
