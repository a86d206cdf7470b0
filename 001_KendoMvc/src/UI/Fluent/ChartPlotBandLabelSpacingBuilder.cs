namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Serves both the margin and the padding of a plot band label, so "margins" in the summaries
    /// below applies to padding too. Each setter changes one side only.
    /// </summary>
    public class ChartPlotBandLabelSpacingBuilder
    {
        public ChartPlotBandLabelSpacingBuilder(ChartPlotBandLabelSpacing container)
        {
            Container = container;
        }

        protected ChartPlotBandLabelSpacing Container { get; private set; }

        /// <summary>
        /// The bottom distance of the margins in pixels.
        /// </summary>
        public ChartPlotBandLabelSpacingBuilder Bottom(double value)
        {
            Container.Bottom = value;

            return this;
        }

        /// <summary>
        /// The left distance of the margins in pixels.
        /// </summary>
        public ChartPlotBandLabelSpacingBuilder Left(double value)
        {
            Container.Left = value;

            return this;
        }

        /// <summary>
        /// The right distance of the margins in pixels.
        /// </summary>
        public ChartPlotBandLabelSpacingBuilder Right(double value)
        {
            Container.Right = value;

            return this;
        }

        /// <summary>
        /// The top distance of the margins in pixels.
        /// </summary>
        public ChartPlotBandLabelSpacingBuilder Top(double value)
        {
            Container.Top = value;

            return this;
        }
    }
}
