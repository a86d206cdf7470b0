namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    using System.Linq.Expressions;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    
    public class FormItemsContainerBuilder<T> : IHideObjectMembers where T : class
    {
        private readonly FormItem container;
        private readonly IUrlGenerator generator;
        private readonly ViewContext viewContext;
        
        public FormItemsContainerBuilder(FormItem settings, ViewContext viewContext, IUrlGenerator generator)
        {
            // Label, Layout, Grid and Items all act on this FormItem.
            container = settings;
            this.viewContext = viewContext;
            this.generator = generator;

            // Construction replaces Items and Grid with new objects, so items or grid settings
            // already on this FormItem are dropped. Grid() and Items() below rely on both being
            // non-null.
            settings.Items = new List<FormItem>();
            settings.Grid = new FormGridSettings();
        }

        /// <summary>
        /// Sets the <see cref="FormItem.Label"/> property.
        /// </summary>
        /// <param name="value">The label text.</param>
        public FormItemsContainerBuilder<T> Label(string value)
        {
            // This replaces the whole label settings object, so Optional or Encoded values set
            // earlier on the label are lost and only Text is kept.
            container.Label = new FormItemLabelSettings
            {
                Text = value
            };

            return this;
        }

        /// <summary>
        /// Sets the <see cref="FormItem.Layout"/> property.
        /// </summary>
        /// <param name="value">The layout name.</param>
        public FormItemsContainerBuilder<T> Layout(string value)
        {
            container.Layout = value;

            return this;
        }

        /// <summary>
        /// Sets the <see cref="FormItem.Grid"/> property.
        /// </summary>
        /// <param name="configurator">The configurator action.</param>
        public FormItemsContainerBuilder<T> Grid(Action<FormGridSettingsBuilder<T>> configurator)
        {
            configurator(new FormGridSettingsBuilder<T>(container.Grid));

            return this;
        }

        /// <summary>
        /// Sets the <see cref="FormItem.ColSpan"/> property.
        /// Defines how many columns this item group will span.
        /// </summary>
        /// <param name="value">The column span value.</param>
        public FormItemsContainerBuilder<T> ColSpan(double value)
        {
            container.ColSpan = value;

            return this;
        }

        /// <summary>
        /// Sets the <see cref="FormItem"/> item list.
        /// </summary>
        /// <param name="configurator">The configuration action.</param>
        public FormItemsContainerBuilder<T> Items(Action<FormItemFactory<T>> configurator)
        {
            // Every Items call appends to the list created in the constructor, so calling it twice
            // keeps the items from both calls.
            configurator(new FormItemFactory<T>(container.Items, viewContext, generator));

            return this;
        }
    }
}
