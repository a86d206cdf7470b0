namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>Configures the border of the crosshair tooltip.</summary>
    public class ChartAxisDefaultsCrosshairTooltipBorderSettingsBuilder<T>
        where T : class
    {
        public ChartAxisDefaultsCrosshairTooltipBorderSettingsBuilder(ChartAxisDefaultsCrosshairTooltipBorderSettings<T> container)
        {
            Container = container;
        }

        protected ChartAxisDefaultsCrosshairTooltipBorderSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>The color of the border.</summary>
        public ChartAxisDefaultsCrosshairTooltipBorderSettingsBuilder<T> Color(string value)
        {
            this.Container.Color = value;

            return this;
        }

        /// <summary>The dash type of the border.</summary>
        public ChartAxisDefaultsCrosshairTooltipBorderSettingsBuilder<T> DashType(ChartDashType value)
        {
            this.Container.DashType = value;

            return this;
        }

        /// <summary>The width of the border in pixels.</summary>
        public ChartAxisDefaultsCrosshairTooltipBorderSettingsBuilder<T> Width(double value)
        {
            this.Container.Width = value;

            return this;
        }
    }
}
