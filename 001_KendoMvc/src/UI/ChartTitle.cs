/*
 * Holds the options of a chart title and creates a ChartTitleSerializer over itself to write them.
 */
namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The title of a chart or of a chart pane.
    /// </summary>
    public class ChartTitle
    {
        /// <summary>
        /// Border, Margin and Padding start as empty objects, so callers can set their members at
        /// once without creating them first.
        /// </summary>
        public ChartTitle()
        {
            Border = new ChartElementBorder();
            Margin = new ChartSpacing();
            Padding = new ChartSpacing();
        }

        public string Text { get; set; }

        public string Font { get; set; }

        public string Color { get; set; }

        public string Background { get; set; }

        public ChartTitlePosition? Position { get; set; }

        public ChartTextAlignment? Align { get; set; }

        public bool? Visible { get; set; }

        public ChartElementBorder Border { get; set; }

        public ChartSpacing Margin { get; set; }

        public ChartSpacing Padding { get; set; }

        /// <summary>
        /// Each call makes a new serializer over this same instance.
        /// </summary>
        public IChartSerializer CreateSerializer()
        {
            return new ChartTitleSerializer(this);
        }
    }
}
