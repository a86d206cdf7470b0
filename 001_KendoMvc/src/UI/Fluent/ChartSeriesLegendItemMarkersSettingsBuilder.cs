/*
 * Configures the markers of a series legend item. Background, Visible and Type can each be a fixed
 * value or a client handler, and setting one form nulls the other on the container. Visual takes
 * only a handler, and Border passes the container's existing border object to a nested builder for
 * the caller's action. Each method returns this builder, so settings build up in one chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    public class ChartSeriesLegendItemMarkersSettingsBuilder
    {
        public ChartSeriesLegendItemMarkersSettingsBuilder(ChartSeriesLegendItemMarkersSettings container)
        {
            Container = container;
        }

        protected ChartSeriesLegendItemMarkersSettings Container { get; private set; }

        public ChartSeriesLegendItemMarkersSettingsBuilder Background(String value)
        {
            // Because the handler is nulled before the value is stored, the most recent call
            // decides which form of Background is kept.
            Container.BackgroundHandler = null;
            Container.Background = value;

            return this;
        }

        public ChartSeriesLegendItemMarkersSettingsBuilder BackgroundHandler(String handler)
        {
            Container.Background = null;
            Container.BackgroundHandler = new ClientHandlerDescriptor { HandlerName = handler };

            return this;
        }

        public ChartSeriesLegendItemMarkersSettingsBuilder BackgroundHandler(Func<object, object> handler)
        {
            Container.Background = null;
            // The function is stored as TemplateDelegate in a fresh descriptor, so an earlier
            // named handler is discarded.
            Container.BackgroundHandler = new ClientHandlerDescriptor { TemplateDelegate = handler };

            return this;
        }

        public ChartSeriesLegendItemMarkersSettingsBuilder Border(Action<ChartSeriesLegendItemMarkersBorderSettingsBuilder> configurator)
        {
            // No new border object is created, so the caller's action edits Container.Border in
            // place.
            configurator(new ChartSeriesLegendItemMarkersBorderSettingsBuilder(Container.Border));

            return this;
        }

        public ChartSeriesLegendItemMarkersSettingsBuilder BorderRadius(Double value)
        {
            // BorderRadius is a double stored as given, with no handler form.
            Container.BorderRadius = value;

            return this;
        }

        public ChartSeriesLegendItemMarkersSettingsBuilder Visible(bool value)
        {
            Container.VisibleHandler = null;
            Container.Visible = value;

            return this;
        }

        public ChartSeriesLegendItemMarkersSettingsBuilder VisibleHandler(String handler)
        {
            // Visible accepts null, so this clearing leaves the visibility undecided on the
            // container rather than false.
            Container.Visible = null;
            Container.VisibleHandler = new ClientHandlerDescriptor { HandlerName = handler };

            return this;
        }

        public ChartSeriesLegendItemMarkersSettingsBuilder VisibleHandler(Func<object, object> handler)
        {
            Container.Visible = null;
            Container.VisibleHandler = new ClientHandlerDescriptor { TemplateDelegate = handler };

            return this;
        }

        public ChartSeriesLegendItemMarkersSettingsBuilder Visual(String handler)
        {
            // Only the descriptor is replaced, because Visual has no fixed-value twin to clear.
            Container.Visual = new ClientHandlerDescriptor { HandlerName = handler };

            return this;
        }

        public ChartSeriesLegendItemMarkersSettingsBuilder Visual(Func<object, object> handler)
        {
            Container.Visual = new ClientHandlerDescriptor { TemplateDelegate = handler };

            return this;
        }

        public ChartSeriesLegendItemMarkersSettingsBuilder Type(ChartMarkerShape value)
        {
            // Type(ChartMarkerShape) after TypeHandler(...) leaves the enum value set and
            // TypeHandler null, and the reverse order leaves only the handler.
            Container.TypeHandler = null;
            Container.Type = value;

            return this;
        }

        public ChartSeriesLegendItemMarkersSettingsBuilder TypeHandler(String handler)
        {
            Container.Type = null;
            Container.TypeHandler = new ClientHandlerDescriptor { HandlerName = handler };

            return this;
        }

        public ChartSeriesLegendItemMarkersSettingsBuilder TypeHandler(Func<object, object> handler)
        {
            Container.Type = null;
            Container.TypeHandler = new ClientHandlerDescriptor { TemplateDelegate = handler };

            return this;
        }
    }
}
