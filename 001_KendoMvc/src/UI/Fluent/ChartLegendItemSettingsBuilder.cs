using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Represents the fluent API for configuring ChartLegendItemSettings.
    /// </summary>
    public class ChartLegendItemSettingsBuilder<T>
        where T : class
    {
        /// <summary>
        /// Initializes a new instance of the ChartLegendItemSettingsBuilder class.
        /// </summary>
        /// <param name="container">The settings object.</param>
        public ChartLegendItemSettingsBuilder(ChartLegendItemSettings<T> container)
        {
            // No null check is made; a null container fails on the first setter call.
            Container = container;
        }

        /// <summary>
        /// The settings instance which should be configured.
        /// </summary>
        protected ChartLegendItemSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Defines the appearance of the legend items area.
        /// </summary>
        public ChartLegendItemSettingsBuilder<T> Area(Action<ChartLegendItemAreaSettingsBuilder<T>> configurator)
        {
            // Each nested builder below receives the item's chart reference before its
            // configurator runs; Area, Highlight, Line and Markers all follow this order.
            this.Container.Area.Chart = this.Container.Chart;
            // A null configurator throws NullReferenceException here, after the chart reference
            // was already copied.
            configurator(new ChartLegendItemAreaSettingsBuilder<T>(this.Container.Area));

            return this;
        }

        /// <summary>
        /// Configures the mouse cursor to be displayed when hovering a legend item.
        /// </summary>
        public ChartLegendItemSettingsBuilder<T> Cursor(string value)
        {
            // Cursor is a free string, stored without checking that it is a valid cursor name.
            this.Container.Cursor = value;

            return this;
        }

        /// <summary>
        /// Defines the appearance when a legend item is highlighted.
        /// </summary>
        public ChartLegendItemSettingsBuilder<T> Highlight(Action<ChartLegendItemHighlightSettingsBuilder<T>> configurator)
        {
            this.Container.Highlight.Chart = this.Container.Chart;
            configurator(new ChartLegendItemHighlightSettingsBuilder<T>(this.Container.Highlight));

            return this;
        }

        /// <summary>
        /// Defines the appearance of the legend items line.
        /// </summary>
        public ChartLegendItemSettingsBuilder<T> Line(Action<ChartLegendItemLineSettingsBuilder<T>> configurator)
        {
            this.Container.Line.Chart = this.Container.Chart;
            configurator(new ChartLegendItemLineSettingsBuilder<T>(this.Container.Line));

            return this;
        }

        /// <summary>
        /// Defines the appearance of the legend items markers.
        /// </summary>
        public ChartLegendItemSettingsBuilder<T> Markers(Action<ChartLegendItemMarkersSettingsBuilder<T>> configurator)
        {
            this.Container.Markers.Chart = this.Container.Chart;
            configurator(new ChartLegendItemMarkersSettingsBuilder<T>(this.Container.Markers));

            return this;
        }

        /// <summary>
        /// A callback which can be used to replace the default legend item visual elements.
        /// </summary>
        public ChartLegendItemSettingsBuilder<T> Visual(string handler)
        {
            // Visual has no static counterpart; either overload replaces any earlier descriptor,
            // so the last call wins.
            this.Container.Visual = new ClientHandlerDescriptor { HandlerName = handler };

            return this;
        }

        /// <summary>
        /// A callback which can be used to replace the default legend item visual elements.
        /// </summary>
        public ChartLegendItemSettingsBuilder<T> Visual(Func<object, object> handler)
        {
            // This overload stores the delegate itself rather than a handler name.
            this.Container.Visual = new ClientHandlerDescriptor { TemplateDelegate = handler };

            return this;
        }

        /// <summary>
        /// Specifies the way legend items are displayed in the legend. By default, legend items for series are
        /// displayed as lines when the series are line-based, and as areas for other series types.
        /// </summary>
        public ChartLegendItemSettingsBuilder<T> Type(ChartLegendItemType value)
        {
            // Type has no handler variant here, so setting it clears nothing else.
            this.Container.Type = value;

            return this;
        }
    }
}
