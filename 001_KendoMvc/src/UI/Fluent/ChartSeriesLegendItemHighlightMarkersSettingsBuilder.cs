/*
 * Configures the highlighted markers of a series legend item. Background, Visible and Type each
 * have a fixed-value setter and two handler setters that clear one another on the container.
 * Visual accepts only a handler. Border hands the nested border object to its own builder. Every
 * call writes directly onto the container and returns this builder, so options accumulate across a
 * chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    public class ChartSeriesLegendItemHighlightMarkersSettingsBuilder
    {
        public ChartSeriesLegendItemHighlightMarkersSettingsBuilder(ChartSeriesLegendItemHighlightMarkersSettings container)
        {
            Container = container;
        }

        protected ChartSeriesLegendItemHighlightMarkersSettings Container { get; private set; }

        public ChartSeriesLegendItemHighlightMarkersSettingsBuilder Background(String value)
        {
            // Clearing BackgroundHandler first keeps only the latest form. BackgroundHandler("f")
            // then Background("#fff") ends with Background "#fff" and no handler.
            Container.BackgroundHandler = null;
            Container.Background = value;

            return this;
        }

        public ChartSeriesLegendItemHighlightMarkersSettingsBuilder BackgroundHandler(String handler)
        {
            Container.Background = null;
            Container.BackgroundHandler = new ClientHandlerDescriptor { HandlerName = handler };

            return this;
        }

        public ChartSeriesLegendItemHighlightMarkersSettingsBuilder BackgroundHandler(Func<object, object> handler)
        {
            Container.Background = null;
            // This overload stores the function as TemplateDelegate rather than as a handler name,
            // and a new descriptor replaces the old one.
            Container.BackgroundHandler = new ClientHandlerDescriptor { TemplateDelegate = handler };

            return this;
        }

        public ChartSeriesLegendItemHighlightMarkersSettingsBuilder Border(Action<ChartSeriesLegendItemHighlightMarkersBorderSettingsBuilder> configurator)
        {
            // The nested builder writes into the existing Container.Border, so border settings
            // made here stay on this container. A null configurator throws before any border value
            // is written.
            configurator(new ChartSeriesLegendItemHighlightMarkersBorderSettingsBuilder(Container.Border));

            return this;
        }

        public ChartSeriesLegendItemHighlightMarkersSettingsBuilder BorderRadius(Double value)
        {
            Container.BorderRadius = value;

            return this;
        }

        public ChartSeriesLegendItemHighlightMarkersSettingsBuilder Visible(bool value)
        {
            Container.VisibleHandler = null;
            // Visible is a nullable bool on the container, so the null written by the handler
            // setters is distinct from false.
            Container.Visible = value;

            return this;
        }

        public ChartSeriesLegendItemHighlightMarkersSettingsBuilder VisibleHandler(String handler)
        {
            Container.Visible = null;
            Container.VisibleHandler = new ClientHandlerDescriptor { HandlerName = handler };

            return this;
        }

        public ChartSeriesLegendItemHighlightMarkersSettingsBuilder VisibleHandler(Func<object, object> handler)
        {
            Container.Visible = null;
            Container.VisibleHandler = new ClientHandlerDescriptor { TemplateDelegate = handler };

            return this;
        }

        public ChartSeriesLegendItemHighlightMarkersSettingsBuilder Visual(String handler)
        {
            // Visual has no plain-value counterpart, so nothing else is cleared. A later Visual
            // call replaces this descriptor.
            Container.Visual = new ClientHandlerDescriptor { HandlerName = handler };

            return this;
        }

        public ChartSeriesLegendItemHighlightMarkersSettingsBuilder Visual(Func<object, object> handler)
        {
            Container.Visual = new ClientHandlerDescriptor { TemplateDelegate = handler };

            return this;
        }

        public ChartSeriesLegendItemHighlightMarkersSettingsBuilder Type(ChartMarkerShape value)
        {
            // Type follows the same rule as Background: after any of these three calls, the
            // ChartMarkerShape value and TypeHandler are not both set.
            Container.TypeHandler = null;
            Container.Type = value;

            return this;
        }

        public ChartSeriesLegendItemHighlightMarkersSettingsBuilder TypeHandler(String handler)
        {
            Container.Type = null;
            Container.TypeHandler = new ClientHandlerDescriptor { HandlerName = handler };

            return this;
        }

        public ChartSeriesLegendItemHighlightMarkersSettingsBuilder TypeHandler(Func<object, object> handler)
        {
            Container.Type = null;
            Container.TypeHandler = new ClientHandlerDescriptor { TemplateDelegate = handler };

            return this;
        }
    }
}
