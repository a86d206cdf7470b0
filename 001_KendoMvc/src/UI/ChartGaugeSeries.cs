#nullable enable
namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.UI.Fluent;

    /// <summary>
    /// Represents the settings of a gauge series of the Kendo UI Chart.
    /// </summary>
    public interface IGaugeSeries
        : ILinearRadialSeries
    {
    }

    /// <summary>
    /// Represents the contract for the ILinearRadialSeries interface.
    /// </summary>
    public interface ILinearRadialSeries
        : IChartSeries
    {
        /// <summary>
        /// Gets or sets a reference to a JavaScript function which returns the series total.
        /// </summary>
        ClientHandlerDescriptor? Total { get; set; }
    }
}
