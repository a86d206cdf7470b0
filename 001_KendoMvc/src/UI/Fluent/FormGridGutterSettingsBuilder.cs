/*
 * Configures the row and column gutter of a form grid by writing straight into a
 * FormGridGutterSettings object the caller owns. Each method changes that shared object and
 * returns the same builder, so calls chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Linq.Expressions;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    
    public class FormGridGutterSettingsBuilder<T> : IHideObjectMembers where T : class
	{
        private readonly FormGridGutterSettings container;
        
		public FormGridGutterSettingsBuilder(FormGridGutterSettings settings) 
        {
            container = settings;
        }
        
        public FormGridGutterSettingsBuilder<T> Rows(double value)
        {
            container.RowsNumber = value;

			return this;
        }
        public FormGridGutterSettingsBuilder<T> Cols(double value)
        {
            container.ColsNumber = value;

			return this;
        }

		/// <summary>
		/// Hands the configurator a factory over the settings' Rows collection, and each Add it
		/// makes appends a new row entry there.
		/// </summary>
		public FormGridGutterSettingsBuilder<T> Rows(Action<FormGridGutterSettingsRowFactory<T>> configurator) 
        {
			configurator(new FormGridGutterSettingsRowFactory<T>(container.Rows));

			return this;
		}
        
        /// <summary>
        /// Works like the Rows overload, but appends to the Cols collection.
        /// </summary>
        public FormGridGutterSettingsBuilder<T> Cols(Action<FormGridGutterSettingsColFactory<T>> configurator) 
        {
			configurator(new FormGridGutterSettingsColFactory<T>(container.Cols));

			return this;
		}

		/// <exclude />
		System.Type IHideObjectMembers.GetType()
		{
			return this.GetType();
		}
	}
}
