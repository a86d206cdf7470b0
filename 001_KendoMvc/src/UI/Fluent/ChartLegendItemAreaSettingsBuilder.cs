namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent wrapper that writes directly into the given item-area settings. Each setter returns
    /// the same builder, so calls can be chained.
    /// </summary>
    public class ChartLegendItemAreaSettingsBuilder
    {
        public ChartLegendItemAreaSettingsBuilder(ChartLegendItemAreaSettings container)
        {
            Container = container;
        }

        /// <summary>
        /// Gets the <see cref="ChartLegendItemAreaSettings"/> instance.
        /// </summary>
        protected ChartLegendItemAreaSettings Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Defines the background color of the legend item area.
        /// </summary>
        /// <param name="value">The background color of the legend item area.</param>
        public ChartLegendItemAreaSettingsBuilder Background(string value)
        {
            Container.Background = value;

            return this;
        }

        /// <summary>
        /// Defines the opacity of the legend item area.
        /// </summary>
        /// <param name="value">The opacity of the legend item area.</param>
        public ChartLegendItemAreaSettingsBuilder Opacity(double value)
        {
            // The value is stored as given, with no limit to the 0 to 1 range.
            Container.Opacity = value;

            return this;
        }
    }
 }
