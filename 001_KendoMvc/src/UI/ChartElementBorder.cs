/*
 * Holds the optional width, color, dash style and opacity of an element border, and hands
 * serialization to a border serializer bound to this instance.
 */
namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The border of a chart element.
    /// </summary>
    public class ChartElementBorder
    {
        public ChartElementBorder()
        {
        }

        /// <summary>
        /// Sets three options at once and leaves Opacity unset.
        /// </summary>
        public ChartElementBorder(int width, string color, ChartDashType dashType)
        {
            Width = width;
            Color = color;
            DashType = dashType;
        }

        public int? Width { get; set; }

        public string Color { get; set; }

        public ChartDashType? DashType { get; set; }

        public double? Opacity { get; set; }

        /// <summary>
        /// A new serializer is made on each call, and it reads the properties when Serialize runs,
        /// not when it is created.
        /// </summary>
        public IChartSerializer CreateSerializer()
        {
            return new ChartElementBorderSerializer(this);
        }
    }
}
