using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Represents the fluent API for configuring ChartLegendItemMarkersBorderSettings.
    /// </summary>
    public class ChartLegendItemMarkersBorderSettingsBuilder<T>
        where T : class
    {
        /// <summary>
        /// Initializes a new instance of the ChartLegendItemMarkersBorderSettingsBuilder class.
        /// </summary>
        /// <param name="container">The settings object.</param>
        public ChartLegendItemMarkersBorderSettingsBuilder(ChartLegendItemMarkersBorderSettings<T> container)
        {
            // No null check is made; a null container fails on the first setter call.
            Container = container;
        }

        /// <summary>
        /// The settings instance which should be configured.
        /// </summary>
        protected ChartLegendItemMarkersBorderSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Configures the color of the border. Could be defined in HEX, HTML, or RGB format.
        /// </summary>
        public ChartLegendItemMarkersBorderSettingsBuilder<T> Color(string value)
        {
            // Color and ColorHandler exclude each other. Each setter clears the other first, so
            // the last call wins and at most one stays set.
            this.Container.ColorHandler = null;
            this.Container.Color = value;

            return this;
        }

        /// <summary>
        /// Configures the color handler of the border. Could be defined in HEX, HTML, or RGB format.
        /// </summary>
        public ChartLegendItemMarkersBorderSettingsBuilder<T> ColorHandler(string handler)
        {
            this.Container.Color = null;
            // This overload stores a handler name; the delegate overload below stores the
            // delegate. Either one replaces an earlier descriptor.
            this.Container.ColorHandler = new ClientHandlerDescriptor { HandlerName = handler };

            return this;
        }

        /// <summary>
        /// Configures the color handler of the border. Could be defined in HEX, HTML, or RGB format.
        /// </summary>
        public ChartLegendItemMarkersBorderSettingsBuilder<T> ColorHandler(Func<object, object> handler)
        {
            this.Container.Color = null;
            this.Container.ColorHandler = new ClientHandlerDescriptor { TemplateDelegate = handler };

            return this;
        }

        /// <summary>
        /// Configures the dash style of the box border.
        /// </summary>
        public ChartLegendItemMarkersBorderSettingsBuilder<T> DashType(ChartDashType value)
        {
            // DashType is independent of the color pair and is not cleared by either color setter.
            this.Container.DashType = value;

            return this;
        }
    }
}
