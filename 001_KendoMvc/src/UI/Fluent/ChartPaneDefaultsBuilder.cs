namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the defaults shared by chart panes, writing straight into the given ChartPaneDefaults.
    /// </summary>
    public class ChartPaneDefaultsBuilder
    {
        public ChartPaneDefaultsBuilder(ChartPaneDefaults container)
        {
            Container = container;
        }

        protected ChartPaneDefaults Container { get; private set; }

        /// <summary>
        /// The background color of the chart pane. It should be a valid CSS background value.
        /// </summary>
        public ChartPaneDefaultsBuilder Background(string value)
        {
            Container.Background = value;

            return this;
        }

        /// <summary>
        /// The border settings.
        /// </summary>
        public ChartPaneDefaultsBuilder Border(System.Action<ChartBorderBuilder> configurator)
        {
            // Edits the existing default border in place rather than replacing it.
            configurator(new ChartBorderBuilder(Container.Border));

            return this;
        }

        /// <summary>
        /// If set to true, child elements will not be visible outside the chart pane area.
        /// </summary>
        public ChartPaneDefaultsBuilder Clip(bool value)
        {
            Container.Clip = value;

            return this;
        }

        /// <summary>
        /// Sets the height of the chart pane.
        /// </summary>
        public ChartPaneDefaultsBuilder Height(double value)
        {
            // Takes a double, while ChartPaneBuilder.Height takes an int.
            Container.Height = value;

            return this;
        }

        /// <summary>
        /// The chart pane margin.
        /// </summary>
        public ChartPaneDefaultsBuilder Margin(int top, int right, int bottom, int left)
        {
            // Writes each side on the existing margin object, which therefore must not be null.
            Container.Margin.Top = top;
            Container.Margin.Right = right;
            Container.Margin.Bottom = bottom;
            Container.Margin.Left = left;

            return this;
        }

        /// <summary>
        /// The chart pane margin.
        /// </summary>
        public ChartPaneDefaultsBuilder Margin(int margin)
        {
            // Swaps in a new spacing with the same value on every side, discarding sides set
            // earlier; call the four-side overload afterwards to adjust single sides.
            Container.Margin = new ChartSpacing(margin);

            return this;
        }

        /// <summary>
        /// The chart pane padding.
        /// </summary>
        public ChartPaneDefaultsBuilder Padding(int top, int right, int bottom, int left)
        {
            Container.Padding.Top = top;
            Container.Padding.Right = right;
            Container.Padding.Bottom = bottom;
            Container.Padding.Left = left;

            return this;
        }

        /// <summary>
        /// The chart pane padding.
        /// </summary>
        public ChartPaneDefaultsBuilder Padding(int padding)
        {
            // As with margin, this replaces the padding object and drops earlier per-side values.
            Container.Padding = new ChartSpacing(padding);

            return this;
        }

        /// <summary>
        /// The title of the chart pane.
        /// </summary>
        public ChartPaneDefaultsBuilder Title(System.Action<ChartTitleBuilder> configurator)
        {
            configurator(new ChartTitleBuilder(Container.Title));

            return this;
        }
    }
}
