/*
 * Holds the options chart tooltips share as nullable or reference properties, where null means not
 * set; a subclass supplies CreateSerializer to turn them into a dictionary.
 */
namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The options every chart tooltip has; each kind names its own serializer.
    /// </summary>
    public abstract class ChartTooltipBase
    {
        /// <summary>
        /// Border and Padding start as new objects, so code that calls Border.CreateSerializer() or
        /// Padding.CreateSerializer() meets no null unless they are later set to null.
        /// </summary>
        protected ChartTooltipBase()
        {
            Border = new ChartElementBorder();
            Padding = new ChartSpacing();
        }

        public string Background { get; set; }

        public ChartElementBorder Border { get; set; }

        public string Color { get; set; }

        public string Font { get; set; }

        public string Format { get; set; }

        public double? Opacity { get; set; }

        public ChartSpacing Padding { get; set; }

        public string Template { get; set; }

        public bool? Visible { get; set; }

        public abstract IChartSerializer CreateSerializer();
    }
}
