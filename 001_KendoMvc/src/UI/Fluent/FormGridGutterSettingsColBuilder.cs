/*
 * Sets the width limits and value of one gutter column entry, writing each number straight into
 * the FormGridGutterSettingsCol passed in, such as the item FormGridGutterSettingsColFactory.Add
 * just appended.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Linq.Expressions;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    
    public class FormGridGutterSettingsColBuilder<T> : IHideObjectMembers where T : class
	{
        private readonly FormGridGutterSettingsCol container;

		public FormGridGutterSettingsColBuilder(FormGridGutterSettingsCol settings) 
        {
            container = settings;
        }
        
        /// <summary>
        /// Values are stored unchanged, and nothing here checks that MinWidth stays below MaxWidth,
        /// so the caller keeps that order.
        /// </summary>
        public FormGridGutterSettingsColBuilder<T> MaxWidth(double value)
        {
            container.MaxWidth = value;

			return this;
        }
        public FormGridGutterSettingsColBuilder<T> MinWidth(double value)
        {
            container.MinWidth = value;

			return this;
        }

        public FormGridGutterSettingsColBuilder<T> Value(double value)
        {
            container.Value = value;

			return this;
        }

		/// <exclude />
		System.Type IHideObjectMembers.GetType()
		{
			return this.GetType();
		}
	}
}
