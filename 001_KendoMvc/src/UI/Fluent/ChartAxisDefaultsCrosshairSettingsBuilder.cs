using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>Configures the crosshair of the axis defaults.</summary>
    public class ChartAxisDefaultsCrosshairSettingsBuilder<T>
        where T : class
    {
        public ChartAxisDefaultsCrosshairSettingsBuilder(ChartAxisDefaultsCrosshairSettings<T> container)
        {
            Container = container;
        }

        protected ChartAxisDefaultsCrosshairSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>The color of the crosshair.</summary>
        public ChartAxisDefaultsCrosshairSettingsBuilder<T> Color(string value)
        {
            this.Container.Color = value;

            return this;
        }

        /// <summary>The dash type of the crosshair line.</summary>
        public ChartAxisDefaultsCrosshairSettingsBuilder<T> DashType(ChartDashType value)
        {
            this.Container.DashType = value;

            return this;
        }

        /// <summary>The opacity of the crosshair.</summary>
        public ChartAxisDefaultsCrosshairSettingsBuilder<T> Opacity(double value)
        {
            this.Container.Opacity = value;

            return this;
        }

        /// <summary>The tooltip of the crosshair.</summary>
        public ChartAxisDefaultsCrosshairSettingsBuilder<T> Tooltip(Action<ChartAxisDefaultsCrosshairTooltipSettingsBuilder<T>> configurator)
        {
            this.Container.Tooltip.Chart = this.Container.Chart;
            configurator(new ChartAxisDefaultsCrosshairTooltipSettingsBuilder<T>(this.Container.Tooltip));

            return this;
        }

        /// <summary>Whether the crosshair is visible.</summary>
        public ChartAxisDefaultsCrosshairSettingsBuilder<T> Visible(bool value)
        {
            this.Container.Visible = value;

            return this;
        }

        /// <summary>The width of the crosshair line in pixels.</summary>
        public ChartAxisDefaultsCrosshairSettingsBuilder<T> Width(double value)
        {
            this.Container.Width = value;

            return this;
        }
    }
}
