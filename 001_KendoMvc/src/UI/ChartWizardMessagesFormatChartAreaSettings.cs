/*
 * Groups the chart-area texts: ExpandText plus nested margins and background objects.
 * SerializeSettings writes ExpandText when it is set. It then serializes each child and attaches
 * the child's dictionary under "margins" or "background" only if that dictionary has entries. The
 * whole result feeds the "chartArea" key of the format settings, which is itself dropped when this
 * returns empty.
 */
using System.Collections.Generic;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure.Implementation;
    using System.Linq;

    public class ChartWizardMessagesFormatChartAreaSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string ExpandText { get; set; }

        public ChartWizardMessagesFormatChartAreaMarginsSettings<T> Margins { get; } = new ChartWizardMessagesFormatChartAreaMarginsSettings<T>();

        public ChartWizardMessagesFormatChartAreaBackgroundSettings<T> Background { get; } = new ChartWizardMessagesFormatChartAreaBackgroundSettings<T>();

        public ChartWizard<T> ChartWizard { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (ExpandText?.HasValue() == true)
            {
                settings["expandText"] = ExpandText;
            }

            // Margins and Background are created with this object and cannot be reassigned, so no
            // null check is needed here.
            var marginsSettings = Margins.Serialize();
            if (marginsSettings.Any())
            {
                settings["margins"] = marginsSettings;
            }

            var backgroundSettings = Background.Serialize();
            if (backgroundSettings.Any())
            {
                settings["background"] = backgroundSettings;
            }

            return settings;
        }
    }
}
