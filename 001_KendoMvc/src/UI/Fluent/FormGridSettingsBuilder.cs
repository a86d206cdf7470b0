/*
 * Configures a form grid layout, meaning the column count, the column entries and the gutter, by
 * writing into the FormGridSettings passed in. Each method returns the same builder for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Linq.Expressions;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    
    public class FormGridSettingsBuilder<T> : IHideObjectMembers where T : class
	{
        private readonly FormGridSettings container;

		public FormGridSettingsBuilder(FormGridSettings settings) 
        {
            container = settings;
        }
        
        public FormGridSettingsBuilder<T> Cols(double value)
        {
            container.ColsNumber = value;

			return this;
        }
        public FormGridSettingsBuilder<T> Gutter(double value)
        {
            // Replaces any earlier gutter object with a new one that uses the same value for rows
            // and columns. For example, Gutter(8) gives RowsNumber 8 and ColsNumber 8, and a later
            // Gutter(configurator) then edits this new object.
            container.Gutter = new FormGridGutterSettings { RowsNumber = value, ColsNumber = value };

			return this;
        }

		public FormGridSettingsBuilder<T> Cols(Action<FormGridSettingsColFactory<T>> configurator) 
        {
            configurator(new FormGridSettingsColFactory<T>(container.Cols));

			return this;
		}

        public FormGridSettingsBuilder<T> Gutter(string gutter)
        {
            // Writes GutterValue, a property separate from Gutter, so this overload leaves the
            // numeric gutter settings untouched.
            container.GutterValue = gutter;

            return this;
        }

        public FormGridSettingsBuilder<T> Gutter(Action<FormGridGutterSettingsBuilder<T>> configurator)
        {
            configurator(new FormGridGutterSettingsBuilder<T>(container.Gutter));

			return this;
		}

		/// <exclude />
		System.Type IHideObjectMembers.GetType()
		{
			return this.GetType();
		}
	}
}
