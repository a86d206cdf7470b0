namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents rotation of the category axis labels.
    /// </summary>
    public class ChartAxisLabelsRotation
    {
        /// <summary>
        /// The angle to rotate the axis labels.
        /// </summary>
        public object Angle { get; set; }

        /// <summary>
        /// The alignment of the rotated axis labels.
        /// </summary>
        public ChartAxisLabelRotationAlignment? Align { get; set; }

        /// <summary>
        /// A new serializer is created on each call and is bound to this instance, so it reads the
        /// current Angle and Align.
        /// </summary>
        public IChartSerializer CreateSerializer()
        {
            return new ChartLabelRotationSerializer(this);
        }
    }
}
