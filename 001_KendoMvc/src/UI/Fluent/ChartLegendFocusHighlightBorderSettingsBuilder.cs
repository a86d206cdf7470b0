namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Thin fluent wrapper: each setter writes straight into the given border settings and returns
    /// the same builder for chaining.
    /// </summary>
    public class ChartLegendFocusHighlightBorderSettingsBuilder
    {
        public ChartLegendFocusHighlightBorderSettingsBuilder(ChartLegendFocusHighlightBorderSettings container)
        {
            Container = container;
        }

        /// <summary>
        /// Gets the <see cref="ChartLegendFocusHighlightBorderSettings"/> instance.
        /// </summary>
        protected ChartLegendFocusHighlightBorderSettings Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Defines the color of the border.
        /// </summary>
        /// <param name="value">The border color.</param>
        public ChartLegendFocusHighlightBorderSettingsBuilder Color(string value)
        {
            Container.Color = value;

            return this;
        }

        /// <summary>
        /// Defines the the dash type of the items border.
        /// </summary>
        /// <param name="value">The stroke dash type.</param>
        public ChartLegendFocusHighlightBorderSettingsBuilder DashType(ChartDashType value)
        {
            Container.DashType = value;

            return this;
        }

        /// <summary>
        /// Defines the width of the border.
        /// </summary>
        /// <param name="value">The border width.</param>
        public ChartLegendFocusHighlightBorderSettingsBuilder Width(double value)
        {
            // The width is stored as given, with no range check at this level.
            Container.Width = value;

            return this;
        }

        /// <summary>
        /// Defines the transparency level of the border.
        /// </summary>
        /// <param name="value">The border opacity.</param>
        public ChartLegendFocusHighlightBorderSettingsBuilder Opacity(double value)
        {
            // The opacity is stored as given and is not limited to the 0 to 1 range here.
            Container.Opacity = value;

            return this;
        }
    }
 }
