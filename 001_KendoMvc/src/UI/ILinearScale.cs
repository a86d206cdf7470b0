namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.UI.Fluent;

    /// <summary>
    /// Defines the configuration of a linear scale for the Kendo UI Gauge.
    /// </summary>
    public interface ILinearScale : IGaugeScale
    {
        /// <summary>
        /// Gets or sets a boolean value indicating whether the scale is mirrored.
        /// </summary>
        bool? Mirror { get; set; }

        /// <summary>
        /// Gets or sets a boolean value indicating whether the scale is vertical.
        /// </summary>
        bool? Vertical { get; set; }

        /// <summary>
        /// Gets or sets the configuration of the linear scale labels.
        /// </summary>
        GaugeLinearScaleLabels Labels { get; set; }

        /// <summary>
        /// Gets or size the range size.
        /// </summary>
        double? RangeSize { get; set; }
    }
}
