/*
 * Fluent builder that sets the color and width of a note icon's border on the container it wraps,
 * returning itself after each call so settings chain. Unlike the marker border builders there is
 * no handler form, so calling a setter twice simply overwrites the earlier value.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System.Linq.Expressions;
    using Kendo.Mvc.Infrastructure;
    using Kendo.Mvc.Extensions;

    
	using Kendo.Mvc.UI;

	
	
	public  class ChartSeriesNotesIconBorderSettingsBuilder<T> where T: class 
						{
		public ChartSeriesNotesIconBorderSettingsBuilder(ChartSeriesNotesIconBorderSettings<T> container)
		{
			// No null check: a null container fails at the first setter.
			Container = container;
		}

		protected ChartSeriesNotesIconBorderSettings<T> Container
        {
           get; private set;
        }

		
		/// <param name="value">The color of the note icon border.</param>
		public  ChartSeriesNotesIconBorderSettingsBuilder<T> Color(string value) 
		{
			
			Container.Color = value;
			
			return this;
		}

		
		/// <param name="value">The width of the note icon border.</param>
		public  ChartSeriesNotesIconBorderSettingsBuilder<T> Width(double value) 
		{
			
			// Any double is passed through, with no range check.
			Container.Width = value;
			
			return this;
		}
	
    }
}
