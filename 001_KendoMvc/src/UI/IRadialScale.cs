namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.UI.Fluent;
    
    /// <summary>
    /// Defines the configuration of a radial scale for the Kendo UI Gauge.
    /// </summary>
    public interface IRadialScale : IGaugeScale
    {
        /// <summary>
        /// Gets or sets the end angle.
        /// </summary>
        double? EndAngle { get; set; }

        /// <summary>
        /// Gets or sets the start angle.
        /// </summary>
        double? StartAngle { get; set; }

        /// <summary>
        /// Gets or sets the range size.
        /// </summary>
        double? RangeSize { get; set; }

        /// <summary>
        /// Gets or sets the range distance.
        /// </summary>
        double? RangeDistance { get; set; }

        /// <summary>
        /// Gets or sets the configuration of the radial scale labels.
        /// </summary>
        GaugeRadialScaleLabels Labels { get; set; }
    }
}
