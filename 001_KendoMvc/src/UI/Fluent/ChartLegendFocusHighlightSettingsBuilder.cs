using System;

namespace Kendo.Mvc.UI.Fluent
{
    public class ChartLegendFocusHighlightSettingsBuilder
    {
        public ChartLegendFocusHighlightSettingsBuilder(ChartLegendFocusHighlightSettings container)
        {
            Container = container;
        }

        /// <summary>
        /// Gets the <see cref="ChartLegendFocusHighlightSettings"/> instance.
        /// </summary>
        protected ChartLegendFocusHighlightSettings Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Configures the settings of the border for the focus highlight of the legend.
        /// </summary>
        /// <param name="configurator">The border settings configurator.</param>
        public ChartLegendFocusHighlightSettingsBuilder Border(Action<ChartLegendFocusHighlightBorderSettingsBuilder> configurator)
        {
            // The border builder wraps the existing Container.Border instance. Repeated calls
            // therefore combine their settings instead of starting from a new border.
            configurator(new ChartLegendFocusHighlightBorderSettingsBuilder(Container.Border));

            return this;
        }
    }
 }
