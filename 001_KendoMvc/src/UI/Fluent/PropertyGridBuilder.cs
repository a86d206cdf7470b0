/*
 * Configures a PropertyGrid<T> through chained calls that write straight into the component passed
 * to the constructor. Scalar setters assign one property. The nested-settings methods wrap a
 * collection or settings object the component already holds in a sub-builder or factory, then run
 * the caller's configurator on it at once, so every change lands on the component before the
 * method returns. Each method returns the same builder instance. Later calls overwrite earlier
 * ones, so call order decides the final value.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Defines the fluent interface for configuring the <see cref="PropertyGrid&lt;T&gt;"/>.
    /// </summary>
    /// <typeparam name="T">The type of the PropertyGrid model object.</typeparam>

    public class PropertyGridBuilder<T> : WidgetBuilderBase<PropertyGrid<T>, PropertyGridBuilder<T>>
        where T : class
    {
        /// <summary>
        /// Holds the same object the base class receives as its component, typed as
        /// PropertyGrid&lt;T&gt; so the methods can reach its settings directly.
        /// </summary>
        private readonly PropertyGrid<T> container;

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyGridBuilder&lt;T&gt;"/> class.
        /// </summary>
        /// <param name="component">The property grid.</param>
        public PropertyGridBuilder(PropertyGrid<T> component)
            : base(component)
        {
            container = component;
        }

        /// <summary>
        /// Sets the Model.
        /// </summary>
        public PropertyGridBuilder<T> Model(object value)
        {
            // The value is stored as a plain object with no check against T, so any instance,
            // including null, is accepted.
            container.Model = value;
            return this;
        }

        public PropertyGridBuilder<T> Items(Action<PropertyGridItemFactory<T>> configurator)
        {
            // The factory adds to the component's Items collection and also receives the view
            // context and URL generator the component holds. The configurator runs immediately,
            // and a null configurator throws NullReferenceException.
            configurator(new PropertyGridItemFactory<T>(container.Items, container.ViewContext, container.urlGenerator));
            return this;
        }

        public PropertyGridBuilder<T> Columns(Action<PropertyGridColumnsSettingsBuilder<T>> configurator)
        {
            configurator(new PropertyGridColumnsSettingsBuilder<T>(container.Columns));
            return this;
        }

        public PropertyGridBuilder<T> ContextMenu()
        {
            return ContextMenu(true);
        }

        public PropertyGridBuilder<T> ContextMenu(bool enabled)
        {
            // Only the flag changes here. Body items added earlier through the configurator
            // overload stay in the settings, and calling this afterwards with false turns the flag
            // off again.
            container.ContextMenu.Enabled = enabled;
            return this;
        }

        public PropertyGridBuilder<T> ContextMenu(Action<PropertyGridContextMenuSettingsBuilder<T>> configurator)
        {
            // The flag is set before the configurator runs, so passing a configurator alone turns
            // the menu on. A later ContextMenu(false) still overrides it.
            container.ContextMenu.Enabled = true;
            configurator(new PropertyGridContextMenuSettingsBuilder<T>(container.ContextMenu));
            return this;
        }

        public PropertyGridBuilder<T> EditMode(bool value)
        {
            container.EditMode = value;
            return this;
        }

        public PropertyGridBuilder<T> Excel(Action<PropertyGridExcelSettingsBuilder<T>> configurator)
        {
            configurator(new PropertyGridExcelSettingsBuilder<T>(container.Excel));
            return this;
        }

        public PropertyGridBuilder<T> Groupable(bool value)
        {
            container.Groupable = value;
            return this;
        }

        public PropertyGridBuilder<T> Height(double value)
        {
            container.Height = value;
            return this;
        }

        public PropertyGridBuilder<T> Messages(Action<PropertyGridMessagesSettingsBuilder<T>> configurator)
        {
            configurator(new PropertyGridMessagesSettingsBuilder<T>(container.Messages));
            return this;
        }

        public PropertyGridBuilder<T> Navigatable(bool value)
        {
            container.Navigatable = value;
            return this;
        }

        public PropertyGridBuilder<T> Pdf(Action<PropertyGridPdfSettingsBuilder<T>> configurator)
        {
            configurator(new PropertyGridPdfSettingsBuilder<T>(container.Pdf));
            return this;
        }

        public PropertyGridBuilder<T> Resizable(bool value)
        {
            container.Resizable = value;
            return this;
        }

        public PropertyGridBuilder<T> ShowDetails(bool value)
        {
            container.ShowDetails = value;
            return this;
        }

        public PropertyGridBuilder<T> Scrollable(bool value)
        {
            container.Scrollable = value;
            return this;
        }

        public PropertyGridBuilder<T> Width(double value)
        {
            container.Width = value;
            return this;
        }

        public PropertyGridBuilder<T> Toolbar(Action<PropertyGridToolbarFactory<T>> configurator)
        {
            // Unlike the overload below, this gives the factory only the toolbar's Items
            // collection, so it can add items but cannot change other toolbar settings.
            configurator(new PropertyGridToolbarFactory<T>(container.Toolbar.Items));
            return this;
        }

        public PropertyGridBuilder<T> Toolbar(Action<PropertyGridToolbarSettingsBuilder<T>> configurator)
        {
            configurator(new PropertyGridToolbarSettingsBuilder<T>(container.Toolbar));
            return this;
        }

        public PropertyGridBuilder<T> Events(Action<PropertyGridEventBuilder> configurator)
        {
            // This uses the base class's Component instead of container; both refer to the same
            // grid, so handlers are written into that grid's Events dictionary.
            configurator(new PropertyGridEventBuilder(Component.Events));
            return this;
        }
    }
}
