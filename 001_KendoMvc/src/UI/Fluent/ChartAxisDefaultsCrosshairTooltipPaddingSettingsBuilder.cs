/*
 * Sets the four padding sides of the crosshair tooltip in the chart axis defaults. Each method
 * writes one side into the settings object given to the constructor and returns the builder.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>Configures the padding of the crosshair tooltip.</summary>
    public class ChartAxisDefaultsCrosshairTooltipPaddingSettingsBuilder<T>
        where T : class
    {
        public ChartAxisDefaultsCrosshairTooltipPaddingSettingsBuilder(ChartAxisDefaultsCrosshairTooltipPaddingSettings<T> container)
        {
            Container = container;
        }

        /// <summary>
        /// Protected with a private setter, so subclasses can read the settings but only the
        /// constructor assigns them.
        /// </summary>
        protected ChartAxisDefaultsCrosshairTooltipPaddingSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>The bottom padding in pixels.</summary>
        public ChartAxisDefaultsCrosshairTooltipPaddingSettingsBuilder<T> Bottom(double value)
        {
            // No range check is done here, so a negative or fractional value is passed on
            // unchanged. Sides that are never called are left as they were.
            this.Container.Bottom = value;

            return this;
        }

        /// <summary>The left padding in pixels.</summary>
        public ChartAxisDefaultsCrosshairTooltipPaddingSettingsBuilder<T> Left(double value)
        {
            this.Container.Left = value;

            return this;
        }

        /// <summary>The right padding in pixels.</summary>
        public ChartAxisDefaultsCrosshairTooltipPaddingSettingsBuilder<T> Right(double value)
        {
            this.Container.Right = value;

            return this;
        }

        /// <summary>The top padding in pixels.</summary>
        public ChartAxisDefaultsCrosshairTooltipPaddingSettingsBuilder<T> Top(double value)
        {
            this.Container.Top = value;

            return this;
        }
    }
}
