/*
 * Extends the shared label builder with pyramid-only alignment and position settings. The base and
 * this class get the same labels object, so settings from either side land on one instance.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class ChartPyramidLabelsBuilder : ChartLabelsBuilderBase<ChartPyramidLabelsBuilder>
    {
        private readonly ChartPyramidLabels pyramidLabels;

        public ChartPyramidLabelsBuilder(ChartPyramidLabels chartPyramidLabels) : base(chartPyramidLabels)
        {
            // Kept as the derived type so Align and Position can reach pyramid-only properties.
            pyramidLabels = chartPyramidLabels;
        }

        /// <summary>
        /// Specifies the alignment of the labels.
        /// </summary>
        public ChartPyramidLabelsBuilder Align(ChartPyramidLabelsAlign align)
        {
            pyramidLabels.Align = align;

            return this;
        }

        /// <summary>
        /// Specifies the position of the labels.
        /// </summary>
        public ChartPyramidLabelsBuilder Position(ChartPyramidLabelsPosition position)
        {
            pyramidLabels.Position = position;

            return this;
        }
    }
}
