/*
 * Lets callers configure the focus highlight's border through a nested builder. Border wraps the
 * existing Container.Border object, runs the supplied action on it, then returns this builder for
 * chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    public class ChartSeriesFocusHighlightSettingsBuilder
    {
        public ChartSeriesFocusHighlightSettingsBuilder(ChartSeriesFocusHighlightSettings container)
        {
            Container = container;
        }

        protected ChartSeriesFocusHighlightSettings Container { get; private set; }

        public ChartSeriesFocusHighlightSettingsBuilder Border(Action<ChartSeriesFocusHighlightBorderSettingsBuilder> configurator)
        {
            configurator(new ChartSeriesFocusHighlightBorderSettingsBuilder(Container.Border));

            return this;
        }
    }
}
