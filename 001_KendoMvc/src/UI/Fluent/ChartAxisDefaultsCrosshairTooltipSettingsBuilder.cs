using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>Configures the crosshair tooltip of the axis defaults.</summary>
    public class ChartAxisDefaultsCrosshairTooltipSettingsBuilder<T>
        where T : class
    {
        public ChartAxisDefaultsCrosshairTooltipSettingsBuilder(ChartAxisDefaultsCrosshairTooltipSettings<T> container)
        {
            Container = container;
        }

        protected ChartAxisDefaultsCrosshairTooltipSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>The background color of the tooltip.</summary>
        public ChartAxisDefaultsCrosshairTooltipSettingsBuilder<T> Background(string value)
        {
            this.Container.Background = value;

            return this;
        }

        /// <summary>The border of the tooltip.</summary>
        public ChartAxisDefaultsCrosshairTooltipSettingsBuilder<T> Border(Action<ChartAxisDefaultsCrosshairTooltipBorderSettingsBuilder<T>> configurator)
        {
            this.Container.Border.Chart = this.Container.Chart;
            configurator(new ChartAxisDefaultsCrosshairTooltipBorderSettingsBuilder<T>(this.Container.Border));

            return this;
        }

        /// <summary>The text color of the tooltip.</summary>
        public ChartAxisDefaultsCrosshairTooltipSettingsBuilder<T> Color(string value)
        {
            this.Container.Color = value;

            return this;
        }

        /// <summary>The font of the tooltip.</summary>
        public ChartAxisDefaultsCrosshairTooltipSettingsBuilder<T> Font(string value)
        {
            this.Container.Font = value;

            return this;
        }

        /// <summary>The format of the tooltip value.</summary>
        public ChartAxisDefaultsCrosshairTooltipSettingsBuilder<T> Format(string value)
        {
            this.Container.Format = value;

            return this;
        }

        /// <summary>The padding of the tooltip.</summary>
        public ChartAxisDefaultsCrosshairTooltipSettingsBuilder<T> Padding(Action<ChartAxisDefaultsCrosshairTooltipPaddingSettingsBuilder<T>> configurator)
        {
            this.Container.Padding.Chart = this.Container.Chart;
            configurator(new ChartAxisDefaultsCrosshairTooltipPaddingSettingsBuilder<T>(this.Container.Padding));

            return this;
        }

        /// <summary>The template of the tooltip.</summary>
        public ChartAxisDefaultsCrosshairTooltipSettingsBuilder<T> Template(string value)
        {
            this.Container.Template = value;

            return this;
        }

        /// <summary>The id of the element that holds the tooltip template.</summary>
        public ChartAxisDefaultsCrosshairTooltipSettingsBuilder<T> TemplateId(string value)
        {
            this.Container.TemplateId = value;

            return this;
        }

        /// <summary>The name of the JavaScript function that provides the tooltip template.</summary>
        public ChartAxisDefaultsCrosshairTooltipSettingsBuilder<T> TemplateHandler(string value)
        {
            this.Container.TemplateHandler = value;

            return this;
        }

        /// <summary>Whether the tooltip is visible.</summary>
        public ChartAxisDefaultsCrosshairTooltipSettingsBuilder<T> Visible(bool value)
        {
            this.Container.Visible = value;

            return this;
        }
    }
}
