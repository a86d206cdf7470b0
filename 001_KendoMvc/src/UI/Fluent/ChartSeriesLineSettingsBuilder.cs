namespace Kendo.Mvc.UI.Fluent
{
    using System.Linq.Expressions;
    using Kendo.Mvc.Infrastructure;
    using Kendo.Mvc.Extensions;

    
	using Kendo.Mvc.UI;

	
	
	/// <summary>
	/// Fluent builder for the series line. Each setter stores its value unchanged and returns this
	/// builder, so calling the same method again overwrites the earlier value.
	/// </summary>
	public  class ChartSeriesLineSettingsBuilder<T> where T: class 
						{
		public ChartSeriesLineSettingsBuilder(ChartSeriesLineSettings<T> container)
		{
			Container = container;
		}

		protected ChartSeriesLineSettings<T> Container
        {
           get; private set;
        }

		
		/// <param name="value">The color of the line. The color can be set in any of the following notations:
		/// <ul><li>Standard CSS color names — e.g. <code>"red", "blue", "green"</code>.</li><li>HEX notation — e.g. <code>"#ff0000", "#0000ff", "#00ff00"</code>.</li><li>RGB notation — e.g. <code>"rgb(255, 0, 0)"</code>, <code>"rgb(0, 0, 255)"</code>, <code>"rgb(0, 255, 0)"</code>.</li></ul>
		/// If a color is not explicitly set for a series, the default color will be automatically determined by the series theme.</param>
		public  ChartSeriesLineSettingsBuilder<T> Color(string value) 
		{
			
			// Any CSS color string is passed through with no parsing.
			Container.Color = value;
			
			return this;
		}

		
		/// <param name="value">The opacity of the line.</param>
		public  ChartSeriesLineSettingsBuilder<T> Opacity(double value) 
		{
			
			Container.Opacity = value;
			
			return this;
		}

		
		/// <param name="value">The width of the line.</param>
		public  ChartSeriesLineSettingsBuilder<T> Width(double value) 
		{
			
			Container.Width = value;
			
			return this;
		}

		
		/// <param name="value">Sets how the line is interpolated between the points. By default, # points are connected with segments, creating a curve with discontinuity at the points — i.e. the curvature changes abruptly.
		/// With the step settings, `jumps` appear at each point, creating separate segments in the curve. With a `null` option, the point markers are connected with straight line segments. For available options refer to <see cref="ChartSeriesLineStyle" />.</param>
		public  ChartSeriesLineSettingsBuilder<T> Style(ChartSeriesLineStyle value) 
		{
			
			// There is no handler variant for any line option, only fixed values such as this
			// enum.
			Container.Style = value;
			
			return this;
		}
	
    }
}
