/*
 * Root builder for a series legend item. Plain setters write the Cursor and Type strings. Area,
 * Highlight, Line and Markers each wrap the matching child object already on the container in its
 * own builder and run the caller's action on it, so the item's whole settings tree is filled in
 * place. Visual records a client handler by name or by delegate.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    public class ChartSeriesLegendItemSettingsBuilder
    {
        public ChartSeriesLegendItemSettingsBuilder(ChartSeriesLegendItemSettings container)
        {
            Container = container;
        }

        protected ChartSeriesLegendItemSettings Container { get; private set; }

        public ChartSeriesLegendItemSettingsBuilder Area(Action<ChartSeriesLegendItemAreaSettingsBuilder> configurator)
        {
            // Each nested call reuses the existing child object, so calling Area twice adds to one
            // area instead of replacing it.
            configurator(new ChartSeriesLegendItemAreaSettingsBuilder(Container.Area));

            return this;
        }

        public ChartSeriesLegendItemSettingsBuilder Cursor(String value)
        {
            Container.Cursor = value;

            return this;
        }

        public ChartSeriesLegendItemSettingsBuilder Highlight(Action<ChartSeriesLegendItemHighlightSettingsBuilder> configurator)
        {
            configurator(new ChartSeriesLegendItemHighlightSettingsBuilder(Container.Highlight));

            return this;
        }

        public ChartSeriesLegendItemSettingsBuilder Line(Action<ChartSeriesLegendItemLineSettingsBuilder> configurator)
        {
            configurator(new ChartSeriesLegendItemLineSettingsBuilder(Container.Line));

            return this;
        }

        public ChartSeriesLegendItemSettingsBuilder Markers(Action<ChartSeriesLegendItemMarkersSettingsBuilder> configurator)
        {
            configurator(new ChartSeriesLegendItemMarkersSettingsBuilder(Container.Markers));

            return this;
        }

        public ChartSeriesLegendItemSettingsBuilder Type(String value)
        {
            // Type is a free-form string here, not an enum, so no value is checked.
            Container.Type = value;

            return this;
        }

        public ChartSeriesLegendItemSettingsBuilder Visual(String handler)
        {
            Container.Visual = new ClientHandlerDescriptor { HandlerName = handler };

            return this;
        }

        public ChartSeriesLegendItemSettingsBuilder Visual(Func<object, object> handler)
        {
            // The delegate is kept as TemplateDelegate in a new descriptor, which replaces any
            // Visual set earlier by name.
            Container.Visual = new ClientHandlerDescriptor { TemplateDelegate = handler };

            return this;
        }
    }
}
