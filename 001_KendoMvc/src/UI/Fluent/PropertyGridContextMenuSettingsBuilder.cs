namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Defines the fluent interface for configuring the context menu.
    /// </summary>
    /// <typeparam name="T">The type of the PropertyGrid model object.</typeparam>
    public class PropertyGridContextMenuSettingsBuilder<T> : IHideObjectMembers
        where T : class
    {
        private readonly PropertyGridContextMenuSettings container;

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyGridContextMenuSettingsBuilder&lt;T&gt;"/> class.
        /// </summary>
        /// <param name="settings">The context menu settings.</param>
        public PropertyGridContextMenuSettingsBuilder(PropertyGridContextMenuSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Body.
        /// </summary>
        public PropertyGridContextMenuSettingsBuilder<T> Body(Action<PropertyGridContextMenuSettingsBodyFactory<T>> configurator)
        {
            // The factory receives the live Body list, so calling Body more than once appends to
            // the same list instead of replacing it.
            configurator(new PropertyGridContextMenuSettingsBodyFactory<T>(container.Body));
            return this;
        }
    }
}
