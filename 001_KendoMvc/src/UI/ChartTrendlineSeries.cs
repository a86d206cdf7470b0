namespace Kendo.Mvc.UI
{
    using System;
    using System.Linq.Expressions;
    using Kendo.Mvc;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;
    using Kendo.Mvc.UI.Fluent;
    using Kendo.Mvc.UI.Chart.Serialization;

    /// <summary>
    /// A series drawn as a trendline. The trendline options live in Trendline, while Type picks the
    /// calculation.
    /// </summary>
    public class ChartTrendlineSeries<TModel> : ChartSeriesBase<TModel>, IChartTrendlineSeries where TModel : class
    {
        /// <summary>
        /// The type of the trendline "Linear","Exponential","Power","Logarithmic","Polynomial","MovingAverage".
        /// </summary>
        public ChartTrendline Type { get; set; }
        /// <summary>
        /// Determines whether the trendline is based on the categories values or the points values
        /// </summary>
        public string For { get; set; }
        /// <summary>
        /// Determines the style of the trendline (part of the stroke options).
        /// </summary>
        public ChartDashType? DashType { get; set; }
        public ChartPointLabels Labels { get; set; }
        public ChartMarkers Markers { get; set; }
        /// <summary>
        /// The width (in pixels) of the trendline's curve.
        /// </summary>
        public double? Width { get; set; }
        public ChartSeriesTrendlineSettings Trendline { get; set; }
        /// <summary>
        /// After construction Labels, Markers and Trendline are not null unless an override of
        /// Initialize leaves them unset.
        /// </summary>
        public ChartTrendlineSeries()
        {
            this.InitSettings();
        }
        public override IChartSerializer CreateSerializer()
        {
            return new ChartTrendlineSeriesSerializer(this);
        }
        private void InitSettings()
        {
            this.Initialize();
        }

        /// <summary>
        /// This is virtual and called from the constructor, so an override runs before the derived
        /// constructor's body.
        /// </summary>
        protected virtual void Initialize()
        {
            this.Labels = new ChartPointLabels();
            this.Markers = new ChartMarkers();
            this.Trendline = new ChartSeriesTrendlineSettings();
        }
    }
}
