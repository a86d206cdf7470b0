namespace Kendo.Mvc.UI.Fluent
{
    using System.Linq.Expressions;
    using Kendo.Mvc.Infrastructure;
    using Kendo.Mvc.Extensions;

    
	using Kendo.Mvc.UI;

	
	
	/// <summary>
	/// Fluent builder for the segment drawn for negative values. Color and visibility are plain
	/// values that a later call overwrites.
	/// </summary>
	public  class ChartSeriesNegativeValuesSettingsBuilder<T> where T: class 
						{
		public ChartSeriesNegativeValuesSettingsBuilder(ChartSeriesNegativeValuesSettings<T> container)
		{
			Container = container;
		}

		protected ChartSeriesNegativeValuesSettings<T> Container
        {
           get; private set;
        }

		
		/// <param name="value">The color of the segment with the negative values.</param>
		public  ChartSeriesNegativeValuesSettingsBuilder<T> Color(string value) 
		{
			
			Container.Color = value;
			
			return this;
		}

		
		/// <param name="value">If set to <code>false</code> no segment with negative values will be drawn.</param>
		public  ChartSeriesNegativeValuesSettingsBuilder<T> Visible(bool value) 
		{
			
			Container.Visible = value;
			
			return this;
		}

		
		/// <summary>
		/// Sets the <see cref="Visible"/> property to <see langword="true"/>.
		/// </summary>
		public  ChartSeriesNegativeValuesSettingsBuilder<T> Visible() 
		{
			// Shorthand for Visible(true). A later Visible(false) still hides the segment, because
			// the last call wins.
			Container.Visible = true;
			return this;
		}
	
    }
}
