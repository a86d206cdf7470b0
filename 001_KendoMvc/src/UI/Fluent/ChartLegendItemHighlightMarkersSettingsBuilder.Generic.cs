using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Represents the fluent API for configuring ChartLegendItemHighlightMarkersSettings.
    /// </summary>
    public class ChartLegendItemHighlightMarkersSettingsBuilder<T>
        where T : class
    {
        /// <summary>
        /// Initializes a new instance of the ChartLegendItemHighlightMarkersSettingsBuilder class.
        /// </summary>
        /// <param name="container">The settings object.</param>
        public ChartLegendItemHighlightMarkersSettingsBuilder(ChartLegendItemHighlightMarkersSettings<T> container)
        {
            // No null check is made; a null container fails on the first setter call.
            Container = container;
        }

        /// <summary>
        /// The settings instance which should be configured.
        /// </summary>
        protected ChartLegendItemHighlightMarkersSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Configures the color of the marker. Accepts any color that can be specified using CSS.
        /// </summary>
        public ChartLegendItemHighlightMarkersSettingsBuilder<T> Background(string value)
        {
            // Background and BackgroundHandler exclude each other. Each setter clears the other,
            // so the last call decides which one is kept.
            this.Container.BackgroundHandler = null;
            this.Container.Background = value;

            return this;
        }

        /// <summary>
        /// Configures the background handler of the marker. Could be defined in HEX, HTML, or RGB format.
        /// </summary>
        public ChartLegendItemHighlightMarkersSettingsBuilder<T> BackgroundHandler(string handler)
        {
            this.Container.Background = null;
            this.Container.BackgroundHandler = new ClientHandlerDescriptor { HandlerName = handler };

            return this;
        }

        /// <summary>
        /// Configures the background handler of the marker. Could be defined in HEX, HTML, or RGB format.
        /// </summary>
        public ChartLegendItemHighlightMarkersSettingsBuilder<T> BackgroundHandler(Func<object, object> handler)
        {
            this.Container.Background = null;
            this.Container.BackgroundHandler = new ClientHandlerDescriptor { TemplateDelegate = handler };

            return this;
        }

        /// <summary>
        /// Defines the appearance of the marker border.
        /// </summary>
        public ChartLegendItemHighlightMarkersSettingsBuilder<T> Border(Action<ChartLegendItemHighlightMarkersBorderSettingsBuilder<T>> configurator)
        {
            // The border settings take this marker's chart reference before the configurator runs;
            // a null configurator throws NullReferenceException after that copy.
            this.Container.Border.Chart = this.Container.Chart;
            configurator(new ChartLegendItemHighlightMarkersBorderSettingsBuilder<T>(this.Container.Border));

            return this;
        }

        /// <summary>
        /// Configures the rounded corner radius of the rectangle markers.
        /// </summary>
        public ChartLegendItemHighlightMarkersSettingsBuilder<T> BorderRadius(double value)
        {
            // BorderRadius is stored as given, with no range check here.
            this.Container.BorderRadius = value;

            return this;
        }

        /// <summary>
        /// Configures visibility of the marker.
        /// </summary>
        public ChartLegendItemHighlightMarkersSettingsBuilder<T> Visible(bool value)
        {
            // Visible and VisibleHandler exclude each other in the same way; Visible(false) still
            // clears a handler set earlier.
            this.Container.VisibleHandler = null;
            this.Container.Visible = value;

            return this;
        }

        /// <summary>
        /// Configures visibility handler of the marker.
        /// </summary>
        public ChartLegendItemHighlightMarkersSettingsBuilder<T> VisibleHandler(string handler)
        {
            // Visible is reset to null, not false, so no static value remains alongside the
            // handler.
            this.Container.Visible = null;
            this.Container.VisibleHandler = new ClientHandlerDescriptor { HandlerName = handler };

            return this;
        }

        /// <summary>
        /// Configures visibility handler of the marker.
        /// </summary>
        public ChartLegendItemHighlightMarkersSettingsBuilder<T> VisibleHandler(Func<object, object> handler)
        {
            this.Container.Visible = null;
            this.Container.VisibleHandler = new ClientHandlerDescriptor { TemplateDelegate = handler };

            return this;
        }

        /// <summary>
        /// A callback which can be used to replace the default marker visual elements.
        /// </summary>
        public ChartLegendItemHighlightMarkersSettingsBuilder<T> Visual(string handler)
        {
            // Visual has no static counterpart, so nothing is cleared; a later Visual call of
            // either overload replaces the descriptor.
            this.Container.Visual = new ClientHandlerDescriptor { HandlerName = handler };

            return this;
        }

        /// <summary>
        /// A callback which can be used to replace the default marker visual elements.
        /// </summary>
        public ChartLegendItemHighlightMarkersSettingsBuilder<T> Visual(Func<object, object> handler)
        {
            this.Container.Visual = new ClientHandlerDescriptor { TemplateDelegate = handler };

            return this;
        }

        /// <summary>
        /// Configures the symbol of the marker.
        /// </summary>
        public ChartLegendItemHighlightMarkersSettingsBuilder<T> Type(ChartMarkerShape value)
        {
            // Type and TypeHandler exclude each other. After any of these setters, at most one of
            // the two is set.
            this.Container.TypeHandler = null;
            this.Container.Type = value;

            return this;
        }

        /// <summary>
        /// Configures the symbol handler of the marker.
        /// </summary>
        public ChartLegendItemHighlightMarkersSettingsBuilder<T> TypeHandler(string handler)
        {
            // This overload stores a handler name and the delegate overload stores the delegate;
            // both clear Type first.
            this.Container.Type = null;
            this.Container.TypeHandler = new ClientHandlerDescriptor { HandlerName = handler };

            return this;
        }

        /// <summary>
        /// Configures the symbol handler of the marker.
        /// </summary>
        public ChartLegendItemHighlightMarkersSettingsBuilder<T> TypeHandler(Func<object, object> handler)
        {
            this.Container.Type = null;
            this.Container.TypeHandler = new ClientHandlerDescriptor { TemplateDelegate = handler };

            return this;
        }
    }
}
