/*
 * Gives heat map series labels the shared fluent label options, adding none of its own.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class ChartHeatMapLabelsBuilder : ChartLabelsBuilderBase<ChartHeatMapLabelsBuilder>
    {
        /// <summary>
        /// Hands the labels object to the base builder; nothing is stored here.
        /// </summary>
        public ChartHeatMapLabelsBuilder(ChartHeatMapLabels chartHeatMapLabels) : base(chartHeatMapLabels)
        {
        }
    }
}
