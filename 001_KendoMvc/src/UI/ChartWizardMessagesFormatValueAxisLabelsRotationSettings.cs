/*
 * Holds the value-axis label-rotation texts, Text and Auto. Each is serialized under "text" or
 * "auto" only when it is non-null and HasValue() returns true, and setting neither gives an empty
 * dictionary.
 */
using System.Collections.Generic;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure.Implementation;

    public class ChartWizardMessagesFormatValueAxisLabelsRotationSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Text { get; set; }

        public string Auto { get; set; }

        public ChartWizard<T> ChartWizard { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Text?.HasValue() == true)
            {
                settings["text"] = Text;
            }

            // Auto is checked on its own, so it can appear without Text.
            if (Auto?.HasValue() == true)
            {
                settings["auto"] = Auto;
            }

            return settings;
        }
    }
}
