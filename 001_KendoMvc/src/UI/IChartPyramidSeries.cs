#nullable enable
using System;
using System.Linq.Expressions;
using System.IO;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the behavior of a pyramid series
    /// </summary>
    public interface IChartPyramidSeries
        : IChartBoundSeries
    {
        /// <summary>
        /// Gets or sets the type (funnel, pyramid) of the series.
        /// </summary>
        string Type { get; set; }

        /// <summary>
        /// Gets or sets the property of the value bound to the data source
        /// which specifies if the point should be rendered in the legend.
        /// </summary>
        string VisibleInLegendMember { get; set; }

        /// <summary>
        /// Gets or sets whether the chart will try to keep segment heights proportional to values.
        /// </summary>
        bool DynamicHeight { get; set; }

        /// <summary>
        /// Gets or sets the spacing between the segments.
        /// </summary>
        double SegmentSpacing { get; set; }

        /// <summary>
        /// Gets or sets the configuration of the series labels.
        /// </summary>
        ChartPyramidLabels Labels { get; set; }

        /// <summary>
        /// Gets or sets the border of the series.
        /// </summary>
        ChartElementBorder Border { get; set; }

        /// <summary>
        /// Gets or sets the reference to a JavaScript function which "draws" the series.
        /// </summary>
        ClientHandlerDescriptor Visual { get; set; }

        /// <summary>
        /// The field name value to use for each color in the series.
        /// </summary>
        string PatternField { get; set; }

        /// <summary>
        /// The pattern of the segments.
        /// </summary>
        ChartSeriesPatternSettings Pattern { get; set; }
    }
}
